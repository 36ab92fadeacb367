/// <summary>
/// Weapon part IDs and weapon attach-point IDs. KnuckleR, Book, the three jewels, KnuckleL and
/// Shield carry the same numbers in both enums, but DaggerL does not (46 versus 40).
/// </summary>
internal enum WeaponPartsIdentifierType
{
    GreatSword = 21,
    Staff = 22,
    KnuckleR = 23,
    Sword = 24,
    Book = 25,
    DaggerR = 26,
    HatchetR = 27,
    WarJewel = 41,
    MagicianJewel = 42,
    KnuckleL = 43,
    Shield = 44,
    WarlockJewel = 45,
    DaggerL = 46,
    HatchetL = 47,
}

internal enum WeaponAttachPointType
{
    RightHandBase = 20,
    KnuckleR = 23,
    Book = 25,
    DaggerL = 40,
    WarJewel = 41,
    MagicianJewel = 42,
    KnuckleL = 43,
    Shield = 44,
    WarlockJewel = 45,
}
