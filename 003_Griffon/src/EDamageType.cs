/// <summary>
/// Entries of an attack's damage array (attack_param_struct.damage): the sender fills 0 with the
/// ordinary (physical) damage, 1 with the magical and 2 with the attribute damage.
/// </summary>
public enum EDamageType
{
	DEC_NORMAL = 0,
}
