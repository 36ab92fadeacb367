public sealed partial class GriffonDataSerializer : ProtoBuf.Meta.TypeModel
{
	private static readonly System.Collections.Generic.Dictionary<System.Type, int> knownTypes;
	public GriffonDataSerializer()
	{
	}
	static GriffonDataSerializer()
	{
		// The capacity of 176 equals the number of Add calls that follow, so the table fills
		// without growing. A new registration should raise this number to match. A smaller number
		// would still work, because the dictionary would simply resize while it is filled.
		knownTypes = new System.Collections.Generic.Dictionary<System.Type, int>(176);
		// The three billing subtypes are stored with slot 6, which is also the slot of
		// BillingDataBase. A subtype's runtime type therefore leads to the base-type case in
		// Serialize and in Deserialize. Dictionary keys must be unique, but values may repeat, and
		// that is what lets several types share one slot.
		knownTypes.Add(typeof(GriffonData.AndroidBillingData), (int)6);
		knownTypes.Add(typeof(GriffonData.NaverBillingData), (int)6);
		knownTypes.Add(typeof(GriffonData.IosBillingData), (int)6);
		// Apart from the shared billing slot, slots start at 3 and rise by one per registered type
		// up to 175; no entry uses 0, 1 or 2. GetKeyImpl returns the stored number unchanged, so
		// every number here must match a case label in both switches. A slot with no matching case
		// is found by GetKeyImpl but then produces no output in Serialize and a null result in
		// Deserialize.
		knownTypes.Add(typeof(GriffonData.BattlePointTableData), (int)3);
		knownTypes.Add(typeof(GriffonData.AllianceTableData), (int)4);
		knownTypes.Add(typeof(GriffonData.Alliance), (int)5);
		// BillingDataBase gets slot 6, the slot its subtypes also use, so no single billing
		// subtype has a slot of its own.
		knownTypes.Add(typeof(GriffonData.BillingDataBase), (int)6);
		knownTypes.Add(typeof(GriffonData.AttributeResistanceData), (int)7);
		knownTypes.Add(typeof(GriffonData.BattleParameterLimitData), (int)8);
		knownTypes.Add(typeof(GriffonData.BlowOffData), (int)9);
		knownTypes.Add(typeof(GriffonData.AchievementTableData), (int)10);
		knownTypes.Add(typeof(GriffonData.DescriptionDisplayData), (int)11);
		knownTypes.Add(typeof(GriffonData.DescriptionDisplayTexType), (int)12);
		knownTypes.Add(typeof(GriffonData.EquipSocketIconType), (int)13);
		knownTypes.Add(typeof(GriffonData.ArmorParam), (int)14);
		knownTypes.Add(typeof(GriffonData.EquipmentItem), (int)15);
		// Nested types get slots separate from their containing type's slot. EquipmentItem has 15,
		// and its three nested types have 16, 17 and 18. The lookup matches on the exact
		// System.Type, and a nested type is a different type.
		knownTypes.Add(typeof(GriffonData.EquipmentItem.Enhancement), (int)16);
		knownTypes.Add(typeof(GriffonData.EquipmentItem.Prefix), (int)17);
		knownTypes.Add(typeof(GriffonData.EquipmentItem.Evolution), (int)18);
		knownTypes.Add(typeof(GriffonData.ExchangeContentsItemTableInfo), (int)19);
		knownTypes.Add(typeof(GriffonData.ExchangeContentTableInfo), (int)20);
		knownTypes.Add(typeof(GriffonData.ExchangeContentTableInfoList), (int)21);
		knownTypes.Add(typeof(GriffonData.FaceTypeData), (int)22);
		knownTypes.Add(typeof(GriffonData.FaceVariationData), (int)23);
		knownTypes.Add(typeof(GriffonData.GuildRankInfo), (int)24);
		knownTypes.Add(typeof(GriffonData.GuildStackedItemData), (int)25);
		knownTypes.Add(typeof(GriffonData.HairColorData), (int)26);
		knownTypes.Add(typeof(GriffonData.HairStyleData), (int)27);
		knownTypes.Add(typeof(GriffonData.ItemIconData), (int)28);
		knownTypes.Add(typeof(GriffonData.KNOCKBACK_DATA), (int)29);
		knownTypes.Add(typeof(GriffonData.MapInfo), (int)30);
		knownTypes.Add(typeof(GriffonData.NaviCharacterData), (int)31);
		knownTypes.Add(typeof(GriffonData.PrefixEnableFlag), (int)32);
		knownTypes.Add(typeof(GriffonData.PrefixData), (int)33);
		knownTypes.Add(typeof(GriffonData.PrefixParam), (int)34);
		knownTypes.Add(typeof(GriffonData.PrefixLevelData), (int)35);
		knownTypes.Add(typeof(GriffonData.QuestAreaMapTableItem), (int)36);
		knownTypes.Add(typeof(GriffonData.RewardTableData), (int)37);
		knownTypes.Add(typeof(GriffonData.STACKED_ITEM_TYPE), (int)38);
		knownTypes.Add(typeof(GriffonData.StackItem), (int)39);
		knownTypes.Add(typeof(GriffonData.RepulsiveForceData), (int)40);
		knownTypes.Add(typeof(GriffonData.QuestAreaIdentifier), (int)41);
		knownTypes.Add(typeof(GriffonData.QuestItemType), (int)42);
		knownTypes.Add(typeof(GriffonData.QuestAreaLocationData), (int)43);
		knownTypes.Add(typeof(GriffonData.ConditionVisualData), (int)44);
		knownTypes.Add(typeof(GriffonData.BattleRankData), (int)45);
		knownTypes.Add(typeof(ConditionAction), (int)46);
		knownTypes.Add(typeof(ACTION_ID), (int)47);
		knownTypes.Add(typeof(GriffonData.CharacterDramaTarget), (int)48);
		knownTypes.Add(typeof(GriffonData.CharacterDramaPopType), (int)49);
		knownTypes.Add(typeof(GriffonData.CharacterDramaEvent), (int)50);
		knownTypes.Add(typeof(GriffonData.CharacterDramaDescriptionEvent), (int)51);
		knownTypes.Add(typeof(GriffonData.CharacterDramaQuestionParam), (int)52);
		knownTypes.Add(typeof(GriffonData.CharacterDramaData), (int)53);
		knownTypes.Add(typeof(GriffonData.CharacterMakeBodyData), (int)54);
		knownTypes.Add(typeof(GriffonData.CharacterMakeEquipmentData), (int)55);
		knownTypes.Add(typeof(GriffonData.RarityTableInfo), (int)56);
		knownTypes.Add(typeof(GriffonData.StringData), (int)57);
		knownTypes.Add(typeof(GriffonData.ExchangeData), (int)58);
		knownTypes.Add(typeof(GriffonData.EnhanceLevelData), (int)59);
		knownTypes.Add(typeof(GriffonData.LOTTERY_POSITION), (int)60);
		knownTypes.Add(typeof(GriffonData.LotteryData), (int)61);
		knownTypes.Add(typeof(GriffonData.ShopItem), (int)62);
		knownTypes.Add(typeof(GriffonData.ShopItemInfo), (int)63);
		knownTypes.Add(typeof(GriffonData.UserRankInfo), (int)64);
		knownTypes.Add(typeof(GriffonData.ConditionData), (int)65);
		knownTypes.Add(typeof(ConditionEffectData), (int)66);
		knownTypes.Add(typeof(GriffonData.SkillActionDataCondition), (int)67);
		knownTypes.Add(typeof(GriffonData.SKILL_ACTION_DATA), (int)68);
		knownTypes.Add(typeof(GriffonData.SKILL_DATA), (int)69);
		knownTypes.Add(typeof(GriffonData.SkillTreeNode), (int)70);
		// SkillTreeNode.AncestryType has slot 71, and the Deserialize case for that slot includes
		// the null-to-default branch. Nested types can therefore be value types as well as
		// classes, and each is handled by its own case.
		knownTypes.Add(typeof(GriffonData.SkillTreeNode.AncestryType), (int)71);
		knownTypes.Add(typeof(GriffonData.STORY_TYPE), (int)72);
		knownTypes.Add(typeof(GriffonData.QuestIdentifier), (int)73);
		knownTypes.Add(typeof(GriffonData.QuestTableItem), (int)74);
		knownTypes.Add(typeof(GriffonData.QuestTableItem.BountyStackItem), (int)75);
		knownTypes.Add(typeof(GriffonData.BattleRankSettingsInfo), (int)76);
		knownTypes.Add(typeof(GriffonData.LotteryLineupData), (int)77);
		knownTypes.Add(typeof(GriffonData.MercenaryAiData), (int)78);
		knownTypes.Add(typeof(GriffonData.MercenaryAiData.SkillInformation), (int)79);
		knownTypes.Add(typeof(GriffonData.LevelParamInfo), (int)80);
		knownTypes.Add(typeof(GriffonData.JobInfo), (int)81);
		knownTypes.Add(typeof(GriffonData.MOB_DATA), (int)82);
		knownTypes.Add(typeof(GriffonData.MOB_DATA.SkillData), (int)83);
		knownTypes.Add(typeof(GriffonData.MOB_DATA.MobDataAIParam), (int)84);
		knownTypes.Add(typeof(GriffonData.NgwordData), (int)85);
		knownTypes.Add(typeof(GriffonData.PassiveSkillData), (int)86);
		knownTypes.Add(typeof(GriffonData.PassiveSkillParam), (int)87);
		knownTypes.Add(typeof(GriffonData.SharedMonsterDamageRewardTableAreaInfo), (int)88);
		knownTypes.Add(typeof(GriffonData.SharedMonsterDamageRewardTableInfo), (int)89);
		knownTypes.Add(typeof(WEAPON_MOTION_TYPE), (int)90);
		knownTypes.Add(typeof(GriffonData.JobData), (int)91);
		// Vector2 is a struct from UnityEngine. It is numbered in the same sequence as the data
		// types, and Deserialize gives it the null-to-default branch because a null cannot be
		// unboxed into it.
		knownTypes.Add(typeof(GriffonData.GriffonDatabase), (int)92);
		// From here most slots hold types from the network namespace. Each gets its own case in
		// both switches, and the cast to that type in each case decides which Write or Read
		// overload the call resolves to.
		knownTypes.Add(typeof(GriffonData.BattleDemographicData), (int)93);
		knownTypes.Add(typeof(GriffonData.AvatarItemTableData), (int)94);
		knownTypes.Add(typeof(GriffonData.PassiveSkillLearningData), (int)95);
		knownTypes.Add(typeof(GriffonData.PassiveSkillLearningParam), (int)96);
		knownTypes.Add(typeof(GriffonData.ClientSettingsData), (int)97);
		knownTypes.Add(typeof(GriffonData.ClientSettingsData.ChatRoomSettings), (int)98);
		knownTypes.Add(typeof(GriffonData.ClientSettingsData.TutorialSettings), (int)99);
		knownTypes.Add(typeof(GriffonData.ClientSettingsData.WorldSettings), (int)100);
		knownTypes.Add(typeof(GriffonData.ClientSettingsData.CommonSettings), (int)101);
		// Each KeyValuePair instantiation is registered on its own, because each combination of
		// key and value type is a different closed generic type. For example, KeyValuePair<int,
		// EquipmentItem> and KeyValuePair<int, StackItem> need the separate slots 153 and 154.
		// Pair entries are mixed in among enum entries; numbering follows the order of
		// registration, not the kind of type.
		knownTypes.Add(typeof(GriffonData.TalkNpcTableData), (int)102);
		knownTypes.Add(typeof(UnityEngine.Vector2), (int)103);
		knownTypes.Add(typeof(Solleren.Griffon.Network.BATTLE_RANK), (int)104);
		knownTypes.Add(typeof(Solleren.Griffon.Network.JOB), (int)105);
		knownTypes.Add(typeof(Solleren.Griffon.Network.ACHIEVEMENT_KIND), (int)106);
		knownTypes.Add(typeof(Solleren.Griffon.Network.EQUIPPED_POSITION), (int)107);
		knownTypes.Add(typeof(Solleren.Griffon.Network.EQUIPPED_CATEGORY), (int)108);
		knownTypes.Add(typeof(Solleren.Griffon.Network.CHARACTERISTIC), (int)109);
		knownTypes.Add(typeof(Solleren.Griffon.Network.RARITY), (int)110);
		knownTypes.Add(typeof(Solleren.Griffon.Network.ATTRIBUTE), (int)111);
		knownTypes.Add(typeof(Solleren.Griffon.Network.DISP_PARAM_TYPE), (int)112);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, GriffonData.ExchangeContentTableInfo>), (int)113);
		knownTypes.Add(typeof(Solleren.Griffon.Network.PREFIX_GROUP), (int)114);
		knownTypes.Add(typeof(Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS), (int)115);
		knownTypes.Add(typeof(Solleren.Griffon.Network.ITEM_TYPE), (int)116);
		knownTypes.Add(typeof(Solleren.Griffon.Network.ITEM_EFFECT_TYPE), (int)117);
		knownTypes.Add(typeof(Solleren.Griffon.Network.CONTINUANCE_TYPE), (int)118);
		knownTypes.Add(typeof(Solleren.Griffon.Network.DIFFICULTY), (int)119);
		knownTypes.Add(typeof(Solleren.Griffon.Network.CAMPAIGN_TYPE), (int)120);
		knownTypes.Add(typeof(Solleren.Griffon.Network.GENDER), (int)121);
		knownTypes.Add(typeof(Solleren.Griffon.Network.STACKED_ITEM_CODE), (int)122);
		knownTypes.Add(typeof(Solleren.Griffon.Network.PAYMENT_METHOD), (int)123);
		knownTypes.Add(typeof(Solleren.Griffon.Network.SHOP_CATEGORY), (int)124);
		knownTypes.Add(typeof(Solleren.Griffon.Network.BATTLE_CONDITION_KIND), (int)125);
		knownTypes.Add(typeof(Solleren.Griffon.Network.BATTLE_CONDITION), (int)126);
		knownTypes.Add(typeof(Solleren.Griffon.Network.SKILL_ACTION_TYPE), (int)127);
		knownTypes.Add(typeof(Solleren.Griffon.Network.TARGET_TYPE), (int)128);
		knownTypes.Add(typeof(Solleren.Griffon.Network.DAMAGE_TYPE), (int)129);
		knownTypes.Add(typeof(Solleren.Griffon.Network.EX_ATTACK_TYPE), (int)130);
		knownTypes.Add(typeof(Solleren.Griffon.Network.EFFECT_TYPE), (int)131);
		knownTypes.Add(typeof(Solleren.Griffon.Network.SKILL_HATECTRL_TYPE), (int)132);
		knownTypes.Add(typeof(Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE), (int)133);
		knownTypes.Add(typeof(Solleren.Griffon.Network.PUTIN_LINK_TYPE), (int)134);
		knownTypes.Add(typeof(Solleren.Griffon.Network.SKILL_TYPE), (int)135);
		knownTypes.Add(typeof(Solleren.Griffon.Network.SKILL_MOTION_CONDITION), (int)136);
		knownTypes.Add(typeof(Solleren.Griffon.Network.MOB_TYPE), (int)137);
		knownTypes.Add(typeof(Solleren.Griffon.Network.SUPER_ARMOR_TYPE), (int)138);
		knownTypes.Add(typeof(Solleren.Griffon.Network.ADVENT_TYPE), (int)139);
		knownTypes.Add(typeof(Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY), (int)140);
		// The key type of a pair can be an enum from the network namespace, as here with
		// BATTLE_CONDITION_KIND. That enum also has its own slot, 125, separate from this pair's
		// slot 141.
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.BATTLE_CONDITION_KIND, uint>), (int)141);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<string, GriffonData.MOB_DATA.MobDataAIParam>), (int)142);
		knownTypes.Add(typeof(Solleren.Griffon.Network.JOB_CATEGORY), (int)143);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, GriffonData.AllianceTableData>), (int)144);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, GriffonData.ItemIconData>), (int)145);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<uint, string>), (int)146);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, GriffonData.GuildRankInfo>), (int)147);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<uint, GriffonData.GuildStackedItemData>), (int)148);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<string, GriffonData.AndroidBillingData>), (int)149);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<string, GriffonData.NaverBillingData>), (int)150);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<string, GriffonData.IosBillingData>), (int)151);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, GriffonData.ExchangeContentTableInfoList>), (int)152);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, GriffonData.EquipmentItem>), (int)153);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, GriffonData.StackItem>), (int)154);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<ConditionAction, GriffonData.ConditionVisualData>), (int)155);
		// The value of a pair can be a List or a Dictionary, as with this list of
		// CharacterDramaData. The table has no entry for a bare List or Dictionary type, so such a
		// collection is only covered as part of the pair type that holds it.
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<GriffonData.CharacterDramaData>>), (int)156);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<uint, uint>), (int)157);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.RARITY, System.Collections.Generic.List<GriffonData.PrefixLevelData>>), (int)158);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.RARITY, GriffonData.RarityTableInfo>), (int)159);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<uint, System.Collections.Generic.Dictionary<uint, string>>), (int)160);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, GriffonData.ExchangeData>), (int)161);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.RARITY, System.Collections.Generic.List<GriffonData.EnhanceLevelData>>), (int)162);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, GriffonData.LotteryData>), (int)163);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, GriffonData.ShopItemInfo>), (int)164);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, GriffonData.UserRankInfo>), (int)165);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<long, GriffonData.SKILL_DATA>), (int)166);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<uint, GriffonData.SKILL_ACTION_DATA>), (int)167);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<uint, GriffonData.ConditionData>), (int)168);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<GriffonData.LotteryLineupData>>), (int)169);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.JOB, GriffonData.JobInfo>), (int)170);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<uint, GriffonData.MOB_DATA>), (int)171);
		// QuestAreaIdentifier is the key type of this pair and also has its own slot, 41. The two
		// slots are reached separately, depending on which exact type is looked up.
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<GriffonData.QuestAreaIdentifier, GriffonData.SharedMonsterDamageRewardTableAreaInfo>), (int)172);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.JOB, GriffonData.JobData>), (int)173);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, GriffonData.TalkNpcTableData>), (int)174);
		// AVATAR_PART has the last slot, 175. A type appended after it would take 176, which also
		// requires a larger capacity above and a matching case in Serialize and in Deserialize.
		knownTypes.Add(typeof(Solleren.Griffon.Network.AVATAR_PART), (int)175);
	}
	// Every known type, subtypes included, resolves to its slot; any other type gets -1, which
	// tells the base model that this model does not handle it.
	protected override int GetKeyImpl(System.Type value)
	{
		int key;
		// TryGetValue hashes the exact System.Type it is given. A class derived from a registered
		// type, but not registered itself, does not match its base entry and so falls through to
		// -1.
		if ((knownTypes.TryGetValue(value, out key)))
		{
			return key;
		}
		return -1;
	}
	// The billing subtypes share slot 6 and go through the base type's writer, which nests each
	// subtype's own fields.
	protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest)
	{
		// The switch has no default. A key with no case, such as -1 or a slot from 0 to 2, returns
		// without writing anything and without raising an error. Each case casts value to its
		// slot's type, and the static type of that cast selects the Write overload. A value that
		// does not fit the key makes the cast throw InvalidCastException.
		switch (key)
		{
		case 6:
			// The cast to BillingDataBase succeeds for any instance derived from it, so a subtype
			// instance looked up under slot 6 reaches this call and is written through the base
			// type's overload.
			Write((GriffonData.BillingDataBase)value, dest);
			return;
		case 3:
			// The remaining cases follow the order of the table from slot 3 onward. Renumbering a
			// slot means changing its Add call and its case labels in both switches together;
			// otherwise a lookup would hand a value to the wrong cast.
			Write((GriffonData.BattlePointTableData)value, dest);
			return;
		case 4:
			Write((GriffonData.AllianceTableData)value, dest);
			return;
		case 5:
			Write((GriffonData.Alliance)value, dest);
			return;
		case 7:
			Write((GriffonData.AttributeResistanceData)value, dest);
			return;
		case 8:
			Write((GriffonData.BattleParameterLimitData)value, dest);
			return;
		case 9:
			Write((GriffonData.BlowOffData)value, dest);
			return;
		case 10:
			Write((GriffonData.AchievementTableData)value, dest);
			return;
		case 11:
			Write((GriffonData.DescriptionDisplayData)value, dest);
			return;
		case 12:
			// Enum and struct slots follow the same pattern: the cast unboxes the boxed value, and
			// the Write overload for that value type emits it. Unboxing requires a non-null boxed
			// value, and this switch has no separate null branch of the kind Deserialize has.
			Write((GriffonData.DescriptionDisplayTexType)value, dest);
			return;
		case 13:
			Write((GriffonData.EquipSocketIconType)value, dest);
			return;
		case 14:
			Write((GriffonData.ArmorParam)value, dest);
			return;
		case 15:
			Write((GriffonData.EquipmentItem)value, dest);
			return;
		case 16:
			Write((GriffonData.EquipmentItem.Enhancement)value, dest);
			return;
		case 17:
			Write((GriffonData.EquipmentItem.Prefix)value, dest);
			return;
		case 18:
			Write((GriffonData.EquipmentItem.Evolution)value, dest);
			return;
		case 19:
			Write((GriffonData.ExchangeContentsItemTableInfo)value, dest);
			return;
		case 20:
			Write((GriffonData.ExchangeContentTableInfo)value, dest);
			return;
		case 21:
			Write((GriffonData.ExchangeContentTableInfoList)value, dest);
			return;
		case 22:
			Write((GriffonData.FaceTypeData)value, dest);
			return;
		case 23:
			Write((GriffonData.FaceVariationData)value, dest);
			return;
		case 24:
			Write((GriffonData.GuildRankInfo)value, dest);
			return;
		case 25:
			Write((GriffonData.GuildStackedItemData)value, dest);
			return;
		case 26:
			Write((GriffonData.HairColorData)value, dest);
			return;
		case 27:
			Write((GriffonData.HairStyleData)value, dest);
			return;
		case 28:
			Write((GriffonData.ItemIconData)value, dest);
			return;
		case 29:
			Write((GriffonData.KNOCKBACK_DATA)value, dest);
			return;
		case 30:
			Write((GriffonData.MapInfo)value, dest);
			return;
		case 31:
			Write((GriffonData.NaviCharacterData)value, dest);
			return;
		case 32:
			Write((GriffonData.PrefixEnableFlag)value, dest);
			return;
		case 33:
			Write((GriffonData.PrefixData)value, dest);
			return;
		case 34:
			Write((GriffonData.PrefixParam)value, dest);
			return;
		case 35:
			Write((GriffonData.PrefixLevelData)value, dest);
			return;
		case 36:
			Write((GriffonData.QuestAreaMapTableItem)value, dest);
			return;
		case 37:
			Write((GriffonData.RewardTableData)value, dest);
			return;
		case 38:
			Write((GriffonData.STACKED_ITEM_TYPE)value, dest);
			return;
		case 39:
			Write((GriffonData.StackItem)value, dest);
			return;
		case 40:
			Write((GriffonData.RepulsiveForceData)value, dest);
			return;
		case 41:
			Write((GriffonData.QuestAreaIdentifier)value, dest);
			return;
		case 42:
			Write((GriffonData.QuestItemType)value, dest);
			return;
		case 43:
			Write((GriffonData.QuestAreaLocationData)value, dest);
			return;
		case 44:
			Write((GriffonData.ConditionVisualData)value, dest);
			return;
		case 45:
			Write((GriffonData.BattleRankData)value, dest);
			return;
		case 46:
			Write((ConditionAction)value, dest);
			return;
		case 47:
			Write((ACTION_ID)value, dest);
			return;
		case 48:
			Write((GriffonData.CharacterDramaTarget)value, dest);
			return;
		case 49:
			Write((GriffonData.CharacterDramaPopType)value, dest);
			return;
		case 50:
			Write((GriffonData.CharacterDramaEvent)value, dest);
			return;
		case 51:
			Write((GriffonData.CharacterDramaDescriptionEvent)value, dest);
			return;
		case 52:
			Write((GriffonData.CharacterDramaQuestionParam)value, dest);
			return;
		case 53:
			Write((GriffonData.CharacterDramaData)value, dest);
			return;
		case 54:
			Write((GriffonData.CharacterMakeBodyData)value, dest);
			return;
		case 55:
			Write((GriffonData.CharacterMakeEquipmentData)value, dest);
			return;
		case 56:
			Write((GriffonData.RarityTableInfo)value, dest);
			return;
		case 57:
			Write((GriffonData.StringData)value, dest);
			return;
		case 58:
			Write((GriffonData.ExchangeData)value, dest);
			return;
		case 59:
			Write((GriffonData.EnhanceLevelData)value, dest);
			return;
		case 60:
			Write((GriffonData.LOTTERY_POSITION)value, dest);
			return;
		case 61:
			Write((GriffonData.LotteryData)value, dest);
			return;
		case 62:
			Write((GriffonData.ShopItem)value, dest);
			return;
		case 63:
			Write((GriffonData.ShopItemInfo)value, dest);
			return;
		case 64:
			Write((GriffonData.UserRankInfo)value, dest);
			return;
		case 65:
			Write((GriffonData.ConditionData)value, dest);
			return;
		case 66:
			Write((ConditionEffectData)value, dest);
			return;
		case 67:
			Write((GriffonData.SkillActionDataCondition)value, dest);
			return;
		case 68:
			Write((GriffonData.SKILL_ACTION_DATA)value, dest);
			return;
		case 69:
			Write((GriffonData.SKILL_DATA)value, dest);
			return;
		case 70:
			Write((GriffonData.SkillTreeNode)value, dest);
			return;
		case 71:
			Write((GriffonData.SkillTreeNode.AncestryType)value, dest);
			return;
		case 72:
			Write((GriffonData.STORY_TYPE)value, dest);
			return;
		case 73:
			Write((GriffonData.QuestIdentifier)value, dest);
			return;
		case 74:
			Write((GriffonData.QuestTableItem)value, dest);
			return;
		case 75:
			Write((GriffonData.QuestTableItem.BountyStackItem)value, dest);
			return;
		case 76:
			Write((GriffonData.BattleRankSettingsInfo)value, dest);
			return;
		case 77:
			Write((GriffonData.LotteryLineupData)value, dest);
			return;
		case 78:
			Write((GriffonData.MercenaryAiData)value, dest);
			return;
		case 79:
			Write((GriffonData.MercenaryAiData.SkillInformation)value, dest);
			return;
		case 80:
			Write((GriffonData.LevelParamInfo)value, dest);
			return;
		case 81:
			Write((GriffonData.JobInfo)value, dest);
			return;
		case 82:
			Write((GriffonData.MOB_DATA)value, dest);
			return;
		case 83:
			Write((GriffonData.MOB_DATA.SkillData)value, dest);
			return;
		case 84:
			Write((GriffonData.MOB_DATA.MobDataAIParam)value, dest);
			return;
		case 85:
			Write((GriffonData.NgwordData)value, dest);
			return;
		case 86:
			Write((GriffonData.PassiveSkillData)value, dest);
			return;
		case 87:
			Write((GriffonData.PassiveSkillParam)value, dest);
			return;
		case 88:
			Write((GriffonData.SharedMonsterDamageRewardTableAreaInfo)value, dest);
			return;
		case 89:
			Write((GriffonData.SharedMonsterDamageRewardTableInfo)value, dest);
			return;
		case 90:
			Write((WEAPON_MOTION_TYPE)value, dest);
			return;
		case 91:
			Write((GriffonData.JobData)value, dest);
			return;
		case 92:
			Write((GriffonData.GriffonDatabase)value, dest);
			return;
		case 93:
			Write((GriffonData.BattleDemographicData)value, dest);
			return;
		case 94:
			Write((GriffonData.AvatarItemTableData)value, dest);
			return;
		case 95:
			Write((GriffonData.PassiveSkillLearningData)value, dest);
			return;
		case 96:
			Write((GriffonData.PassiveSkillLearningParam)value, dest);
			return;
		case 97:
			Write((GriffonData.ClientSettingsData)value, dest);
			return;
		case 98:
			Write((GriffonData.ClientSettingsData.ChatRoomSettings)value, dest);
			return;
		case 99:
			Write((GriffonData.ClientSettingsData.TutorialSettings)value, dest);
			return;
		case 100:
			Write((GriffonData.ClientSettingsData.WorldSettings)value, dest);
			return;
		case 101:
			Write((GriffonData.ClientSettingsData.CommonSettings)value, dest);
			return;
		case 102:
			Write((GriffonData.TalkNpcTableData)value, dest);
			return;
		case 103:
			// Vector2 is unboxed here the same way as the enum slots, and its own Write overload
			// handles the components.
			Write((UnityEngine.Vector2)value, dest);
			return;
		case 104:
			Write((Solleren.Griffon.Network.BATTLE_RANK)value, dest);
			return;
		case 105:
			Write((Solleren.Griffon.Network.JOB)value, dest);
			return;
		case 106:
			Write((Solleren.Griffon.Network.ACHIEVEMENT_KIND)value, dest);
			return;
		case 107:
			Write((Solleren.Griffon.Network.EQUIPPED_POSITION)value, dest);
			return;
		case 108:
			Write((Solleren.Griffon.Network.EQUIPPED_CATEGORY)value, dest);
			return;
		case 109:
			Write((Solleren.Griffon.Network.CHARACTERISTIC)value, dest);
			return;
		case 110:
			Write((Solleren.Griffon.Network.RARITY)value, dest);
			return;
		case 111:
			Write((Solleren.Griffon.Network.ATTRIBUTE)value, dest);
			return;
		case 112:
			Write((Solleren.Griffon.Network.DISP_PARAM_TYPE)value, dest);
			return;
		case 113:
			// KeyValuePair is a struct, so this cast also unboxes. The overload for this exact
			// closed generic type writes the key and the value.
			Write((System.Collections.Generic.KeyValuePair<int, GriffonData.ExchangeContentTableInfo>)value, dest);
			return;
		case 114:
			Write((Solleren.Griffon.Network.PREFIX_GROUP)value, dest);
			return;
		case 115:
			Write((Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS)value, dest);
			return;
		case 116:
			Write((Solleren.Griffon.Network.ITEM_TYPE)value, dest);
			return;
		case 117:
			Write((Solleren.Griffon.Network.ITEM_EFFECT_TYPE)value, dest);
			return;
		case 118:
			Write((Solleren.Griffon.Network.CONTINUANCE_TYPE)value, dest);
			return;
		case 119:
			Write((Solleren.Griffon.Network.DIFFICULTY)value, dest);
			return;
		case 120:
			Write((Solleren.Griffon.Network.CAMPAIGN_TYPE)value, dest);
			return;
		case 121:
			Write((Solleren.Griffon.Network.GENDER)value, dest);
			return;
		case 122:
			Write((Solleren.Griffon.Network.STACKED_ITEM_CODE)value, dest);
			return;
		case 123:
			Write((Solleren.Griffon.Network.PAYMENT_METHOD)value, dest);
			return;
		case 124:
			Write((Solleren.Griffon.Network.SHOP_CATEGORY)value, dest);
			return;
		case 125:
			Write((Solleren.Griffon.Network.BATTLE_CONDITION_KIND)value, dest);
			return;
		case 126:
			Write((Solleren.Griffon.Network.BATTLE_CONDITION)value, dest);
			return;
		case 127:
			Write((Solleren.Griffon.Network.SKILL_ACTION_TYPE)value, dest);
			return;
		case 128:
			Write((Solleren.Griffon.Network.TARGET_TYPE)value, dest);
			return;
		case 129:
			Write((Solleren.Griffon.Network.DAMAGE_TYPE)value, dest);
			return;
		case 130:
			Write((Solleren.Griffon.Network.EX_ATTACK_TYPE)value, dest);
			return;
		case 131:
			Write((Solleren.Griffon.Network.EFFECT_TYPE)value, dest);
			return;
		case 132:
			Write((Solleren.Griffon.Network.SKILL_HATECTRL_TYPE)value, dest);
			return;
		case 133:
			Write((Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE)value, dest);
			return;
		case 134:
			Write((Solleren.Griffon.Network.PUTIN_LINK_TYPE)value, dest);
			return;
		case 135:
			Write((Solleren.Griffon.Network.SKILL_TYPE)value, dest);
			return;
		case 136:
			Write((Solleren.Griffon.Network.SKILL_MOTION_CONDITION)value, dest);
			return;
		case 137:
			Write((Solleren.Griffon.Network.MOB_TYPE)value, dest);
			return;
		case 138:
			Write((Solleren.Griffon.Network.SUPER_ARMOR_TYPE)value, dest);
			return;
		case 139:
			Write((Solleren.Griffon.Network.ADVENT_TYPE)value, dest);
			return;
		case 140:
			Write((Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY)value, dest);
			return;
		case 141:
			Write((System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.BATTLE_CONDITION_KIND, uint>)value, dest);
			return;
		case 142:
			Write((System.Collections.Generic.KeyValuePair<string, GriffonData.MOB_DATA.MobDataAIParam>)value, dest);
			return;
		case 143:
			Write((Solleren.Griffon.Network.JOB_CATEGORY)value, dest);
			return;
		case 144:
			Write((System.Collections.Generic.KeyValuePair<int, GriffonData.AllianceTableData>)value, dest);
			return;
		case 145:
			Write((System.Collections.Generic.KeyValuePair<int, GriffonData.ItemIconData>)value, dest);
			return;
		case 146:
			Write((System.Collections.Generic.KeyValuePair<uint, string>)value, dest);
			return;
		case 147:
			Write((System.Collections.Generic.KeyValuePair<int, GriffonData.GuildRankInfo>)value, dest);
			return;
		case 148:
			Write((System.Collections.Generic.KeyValuePair<uint, GriffonData.GuildStackedItemData>)value, dest);
			return;
		case 149:
			Write((System.Collections.Generic.KeyValuePair<string, GriffonData.AndroidBillingData>)value, dest);
			return;
		case 150:
			Write((System.Collections.Generic.KeyValuePair<string, GriffonData.NaverBillingData>)value, dest);
			return;
		case 151:
			Write((System.Collections.Generic.KeyValuePair<string, GriffonData.IosBillingData>)value, dest);
			return;
		case 152:
			Write((System.Collections.Generic.KeyValuePair<int, GriffonData.ExchangeContentTableInfoList>)value, dest);
			return;
		case 153:
			Write((System.Collections.Generic.KeyValuePair<int, GriffonData.EquipmentItem>)value, dest);
			return;
		case 154:
			Write((System.Collections.Generic.KeyValuePair<int, GriffonData.StackItem>)value, dest);
			return;
		case 155:
			Write((System.Collections.Generic.KeyValuePair<ConditionAction, GriffonData.ConditionVisualData>)value, dest);
			return;
		case 156:
			Write((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<GriffonData.CharacterDramaData>>)value, dest);
			return;
		case 157:
			Write((System.Collections.Generic.KeyValuePair<uint, uint>)value, dest);
			return;
		case 158:
			Write((System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.RARITY, System.Collections.Generic.List<GriffonData.PrefixLevelData>>)value, dest);
			return;
		case 159:
			Write((System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.RARITY, GriffonData.RarityTableInfo>)value, dest);
			return;
		case 160:
			Write((System.Collections.Generic.KeyValuePair<uint, System.Collections.Generic.Dictionary<uint, string>>)value, dest);
			return;
		case 161:
			Write((System.Collections.Generic.KeyValuePair<int, GriffonData.ExchangeData>)value, dest);
			return;
		case 162:
			Write((System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.RARITY, System.Collections.Generic.List<GriffonData.EnhanceLevelData>>)value, dest);
			return;
		case 163:
			Write((System.Collections.Generic.KeyValuePair<int, GriffonData.LotteryData>)value, dest);
			return;
		case 164:
			Write((System.Collections.Generic.KeyValuePair<int, GriffonData.ShopItemInfo>)value, dest);
			return;
		case 165:
			Write((System.Collections.Generic.KeyValuePair<int, GriffonData.UserRankInfo>)value, dest);
			return;
		case 166:
			Write((System.Collections.Generic.KeyValuePair<long, GriffonData.SKILL_DATA>)value, dest);
			return;
		case 167:
			Write((System.Collections.Generic.KeyValuePair<uint, GriffonData.SKILL_ACTION_DATA>)value, dest);
			return;
		case 168:
			Write((System.Collections.Generic.KeyValuePair<uint, GriffonData.ConditionData>)value, dest);
			return;
		case 169:
			Write((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<GriffonData.LotteryLineupData>>)value, dest);
			return;
		case 170:
			Write((System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.JOB, GriffonData.JobInfo>)value, dest);
			return;
		case 171:
			Write((System.Collections.Generic.KeyValuePair<uint, GriffonData.MOB_DATA>)value, dest);
			return;
		case 172:
			Write((System.Collections.Generic.KeyValuePair<GriffonData.QuestAreaIdentifier, GriffonData.SharedMonsterDamageRewardTableAreaInfo>)value, dest);
			return;
		case 173:
			Write((System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.JOB, GriffonData.JobData>)value, dest);
			return;
		case 174:
			Write((System.Collections.Generic.KeyValuePair<int, GriffonData.TalkNpcTableData>)value, dest);
			return;
		case 175:
			// This is the last case. Any key above 175 falls out of the switch with nothing
			// written.
			Write((Solleren.Griffon.Network.AVATAR_PART)value, dest);
			return;
		}
	}
	// A value type that arrives as null is read into its default value.
	protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
	{
		// value is either an existing instance to read into or null when a new one is wanted. The
		// class cases cast directly, because casting null to a class gives null, and the Read
		// overloads shown below then create the instance themselves. The cases that check for null
		// first deal with value types, where unboxing a null would throw NullReferenceException.
		switch (key)
		{
		case 6:
			// A subtype instance passed with slot 6 reaches the base-type Read as a
			// BillingDataBase, in the same way that Serialize sends it to the base-type Write.
			return Read((GriffonData.BillingDataBase)value, source);
		case 3:
			return Read((GriffonData.BattlePointTableData)value, source);
		case 4:
			return Read((GriffonData.AllianceTableData)value, source);
		case 5:
			// Alliance is an enum, as the comparisons in its Write overload show. When no boxed
			// value comes in, default(Alliance) is passed as the starting value so that Read
			// receives a real Alliance. The Read shown below builds its result from the wire
			// number.
			if ((value == null))
			{
				return Read(default(GriffonData.Alliance), source);
			}
			// With a boxed Alliance supplied, the cast unboxes it and the same Read overload runs.
			return Read((GriffonData.Alliance)value, source);
		case 7:
			return Read((GriffonData.AttributeResistanceData)value, source);
		case 8:
			return Read((GriffonData.BattleParameterLimitData)value, source);
		case 9:
			return Read((GriffonData.BlowOffData)value, source);
		case 10:
			return Read((GriffonData.AchievementTableData)value, source);
		case 11:
			return Read((GriffonData.DescriptionDisplayData)value, source);
		case 12:
			if ((value == null))
			{
				// This null branch is the same as the one for slot 5. default(...) gives the zero
				// value of a value type where a cast of null could not be unboxed.
				return Read(default(GriffonData.DescriptionDisplayTexType), source);
			}
			return Read((GriffonData.DescriptionDisplayTexType)value, source);
		case 13:
			if ((value == null))
			{
				return Read(default(GriffonData.EquipSocketIconType), source);
			}
			return Read((GriffonData.EquipSocketIconType)value, source);
		case 14:
			return Read((GriffonData.ArmorParam)value, source);
		case 15:
			return Read((GriffonData.EquipmentItem)value, source);
		case 16:
			return Read((GriffonData.EquipmentItem.Enhancement)value, source);
		case 17:
			return Read((GriffonData.EquipmentItem.Prefix)value, source);
		case 18:
			return Read((GriffonData.EquipmentItem.Evolution)value, source);
		case 19:
			return Read((GriffonData.ExchangeContentsItemTableInfo)value, source);
		case 20:
			return Read((GriffonData.ExchangeContentTableInfo)value, source);
		case 21:
			return Read((GriffonData.ExchangeContentTableInfoList)value, source);
		case 22:
			return Read((GriffonData.FaceTypeData)value, source);
		case 23:
			return Read((GriffonData.FaceVariationData)value, source);
		case 24:
			return Read((GriffonData.GuildRankInfo)value, source);
		case 25:
			return Read((GriffonData.GuildStackedItemData)value, source);
		case 26:
			return Read((GriffonData.HairColorData)value, source);
		case 27:
			return Read((GriffonData.HairStyleData)value, source);
		case 28:
			return Read((GriffonData.ItemIconData)value, source);
		case 29:
			return Read((GriffonData.KNOCKBACK_DATA)value, source);
		case 30:
			return Read((GriffonData.MapInfo)value, source);
		case 31:
			return Read((GriffonData.NaviCharacterData)value, source);
		case 32:
			if ((value == null))
			{
				return Read(default(GriffonData.PrefixEnableFlag), source);
			}
			return Read((GriffonData.PrefixEnableFlag)value, source);
		case 33:
			return Read((GriffonData.PrefixData)value, source);
		case 34:
			return Read((GriffonData.PrefixParam)value, source);
		case 35:
			return Read((GriffonData.PrefixLevelData)value, source);
		case 36:
			return Read((GriffonData.QuestAreaMapTableItem)value, source);
		case 37:
			return Read((GriffonData.RewardTableData)value, source);
		case 38:
			if ((value == null))
			{
				return Read(default(GriffonData.STACKED_ITEM_TYPE), source);
			}
			return Read((GriffonData.STACKED_ITEM_TYPE)value, source);
		case 39:
			return Read((GriffonData.StackItem)value, source);
		case 40:
			return Read((GriffonData.RepulsiveForceData)value, source);
		case 41:
			if ((value == null))
			{
				// QuestAreaIdentifier takes the value-type path here. The same type is the key of
				// the pair in slot 172, which also goes through a null check of its own.
				return Read(default(GriffonData.QuestAreaIdentifier), source);
			}
			return Read((GriffonData.QuestAreaIdentifier)value, source);
		case 42:
			if ((value == null))
			{
				return Read(default(GriffonData.QuestItemType), source);
			}
			return Read((GriffonData.QuestItemType)value, source);
		case 43:
			return Read((GriffonData.QuestAreaLocationData)value, source);
		case 44:
			return Read((GriffonData.ConditionVisualData)value, source);
		case 45:
			return Read((GriffonData.BattleRankData)value, source);
		case 46:
			if ((value == null))
			{
				// ConditionAction is a value type that is also the key of the pair in slot 155. A
				// null here becomes its default value before Read runs.
				return Read(default(ConditionAction), source);
			}
			return Read((ConditionAction)value, source);
		case 47:
			if ((value == null))
			{
				return Read(default(ACTION_ID), source);
			}
			return Read((ACTION_ID)value, source);
		case 48:
			if ((value == null))
			{
				return Read(default(GriffonData.CharacterDramaTarget), source);
			}
			return Read((GriffonData.CharacterDramaTarget)value, source);
		case 49:
			if ((value == null))
			{
				return Read(default(GriffonData.CharacterDramaPopType), source);
			}
			return Read((GriffonData.CharacterDramaPopType)value, source);
		case 50:
			if ((value == null))
			{
				return Read(default(GriffonData.CharacterDramaEvent), source);
			}
			return Read((GriffonData.CharacterDramaEvent)value, source);
		case 51:
			if ((value == null))
			{
				return Read(default(GriffonData.CharacterDramaDescriptionEvent), source);
			}
			return Read((GriffonData.CharacterDramaDescriptionEvent)value, source);
		case 52:
			return Read((GriffonData.CharacterDramaQuestionParam)value, source);
		case 53:
			return Read((GriffonData.CharacterDramaData)value, source);
		case 54:
			return Read((GriffonData.CharacterMakeBodyData)value, source);
		case 55:
			return Read((GriffonData.CharacterMakeEquipmentData)value, source);
		case 56:
			return Read((GriffonData.RarityTableInfo)value, source);
		case 57:
			return Read((GriffonData.StringData)value, source);
		case 58:
			return Read((GriffonData.ExchangeData)value, source);
		case 59:
			return Read((GriffonData.EnhanceLevelData)value, source);
		case 60:
			if ((value == null))
			{
				return Read(default(GriffonData.LOTTERY_POSITION), source);
			}
			return Read((GriffonData.LOTTERY_POSITION)value, source);
		case 61:
			return Read((GriffonData.LotteryData)value, source);
		case 62:
			return Read((GriffonData.ShopItem)value, source);
		case 63:
			return Read((GriffonData.ShopItemInfo)value, source);
		case 64:
			return Read((GriffonData.UserRankInfo)value, source);
		case 65:
			return Read((GriffonData.ConditionData)value, source);
		case 66:
			return Read((ConditionEffectData)value, source);
		case 67:
			return Read((GriffonData.SkillActionDataCondition)value, source);
		case 68:
			return Read((GriffonData.SKILL_ACTION_DATA)value, source);
		case 69:
			return Read((GriffonData.SKILL_DATA)value, source);
		case 70:
			return Read((GriffonData.SkillTreeNode)value, source);
		case 71:
			if ((value == null))
			{
				return Read(default(GriffonData.SkillTreeNode.AncestryType), source);
			}
			return Read((GriffonData.SkillTreeNode.AncestryType)value, source);
		case 72:
			if ((value == null))
			{
				return Read(default(GriffonData.STORY_TYPE), source);
			}
			return Read((GriffonData.STORY_TYPE)value, source);
		case 73:
			if ((value == null))
			{
				return Read(default(GriffonData.QuestIdentifier), source);
			}
			return Read((GriffonData.QuestIdentifier)value, source);
		case 74:
			return Read((GriffonData.QuestTableItem)value, source);
		case 75:
			return Read((GriffonData.QuestTableItem.BountyStackItem)value, source);
		case 76:
			return Read((GriffonData.BattleRankSettingsInfo)value, source);
		case 77:
			return Read((GriffonData.LotteryLineupData)value, source);
		case 78:
			return Read((GriffonData.MercenaryAiData)value, source);
		case 79:
			return Read((GriffonData.MercenaryAiData.SkillInformation)value, source);
		case 80:
			return Read((GriffonData.LevelParamInfo)value, source);
		case 81:
			return Read((GriffonData.JobInfo)value, source);
		case 82:
			return Read((GriffonData.MOB_DATA)value, source);
		case 83:
			return Read((GriffonData.MOB_DATA.SkillData)value, source);
		case 84:
			return Read((GriffonData.MOB_DATA.MobDataAIParam)value, source);
		case 85:
			return Read((GriffonData.NgwordData)value, source);
		case 86:
			return Read((GriffonData.PassiveSkillData)value, source);
		case 87:
			return Read((GriffonData.PassiveSkillParam)value, source);
		case 88:
			return Read((GriffonData.SharedMonsterDamageRewardTableAreaInfo)value, source);
		case 89:
			return Read((GriffonData.SharedMonsterDamageRewardTableInfo)value, source);
		case 90:
			if ((value == null))
			{
				return Read(default(WEAPON_MOTION_TYPE), source);
			}
			return Read((WEAPON_MOTION_TYPE)value, source);
		case 91:
			return Read((GriffonData.JobData)value, source);
		case 92:
			return Read((GriffonData.GriffonDatabase)value, source);
		case 93:
			return Read((GriffonData.BattleDemographicData)value, source);
		case 94:
			return Read((GriffonData.AvatarItemTableData)value, source);
		case 95:
			return Read((GriffonData.PassiveSkillLearningData)value, source);
		case 96:
			return Read((GriffonData.PassiveSkillLearningParam)value, source);
		case 97:
			return Read((GriffonData.ClientSettingsData)value, source);
		case 98:
			return Read((GriffonData.ClientSettingsData.ChatRoomSettings)value, source);
		case 99:
			return Read((GriffonData.ClientSettingsData.TutorialSettings)value, source);
		case 100:
			return Read((GriffonData.ClientSettingsData.WorldSettings)value, source);
		case 101:
			return Read((GriffonData.ClientSettingsData.CommonSettings)value, source);
		case 102:
			return Read((GriffonData.TalkNpcTableData)value, source);
		case 103:
			if ((value == null))
			{
				// default(Vector2) has both components zero, and Read starts from that struct when
				// no boxed vector was supplied.
				return Read(default(UnityEngine.Vector2), source);
			}
			return Read((UnityEngine.Vector2)value, source);
		case 104:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.BATTLE_RANK), source);
			}
			return Read((Solleren.Griffon.Network.BATTLE_RANK)value, source);
		case 105:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.JOB), source);
			}
			return Read((Solleren.Griffon.Network.JOB)value, source);
		case 106:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.ACHIEVEMENT_KIND), source);
			}
			return Read((Solleren.Griffon.Network.ACHIEVEMENT_KIND)value, source);
		case 107:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.EQUIPPED_POSITION), source);
			}
			return Read((Solleren.Griffon.Network.EQUIPPED_POSITION)value, source);
		case 108:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.EQUIPPED_CATEGORY), source);
			}
			return Read((Solleren.Griffon.Network.EQUIPPED_CATEGORY)value, source);
		case 109:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.CHARACTERISTIC), source);
			}
			return Read((Solleren.Griffon.Network.CHARACTERISTIC)value, source);
		case 110:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.RARITY), source);
			}
			return Read((Solleren.Griffon.Network.RARITY)value, source);
		case 111:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.ATTRIBUTE), source);
			}
			return Read((Solleren.Griffon.Network.ATTRIBUTE)value, source);
		case 112:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.DISP_PARAM_TYPE), source);
			}
			return Read((Solleren.Griffon.Network.DISP_PARAM_TYPE)value, source);
		case 113:
			if ((value == null))
			{
				// A default KeyValuePair has the default key and the default value. For
				// KeyValuePair<int, ExchangeContentTableInfo>, that is key 0 and a null value,
				// which the pair's Read receives as its starting point.
				return Read(default(System.Collections.Generic.KeyValuePair<int, GriffonData.ExchangeContentTableInfo>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<int, GriffonData.ExchangeContentTableInfo>)value, source);
		case 114:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.PREFIX_GROUP), source);
			}
			return Read((Solleren.Griffon.Network.PREFIX_GROUP)value, source);
		case 115:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS), source);
			}
			return Read((Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS)value, source);
		case 116:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.ITEM_TYPE), source);
			}
			return Read((Solleren.Griffon.Network.ITEM_TYPE)value, source);
		case 117:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.ITEM_EFFECT_TYPE), source);
			}
			return Read((Solleren.Griffon.Network.ITEM_EFFECT_TYPE)value, source);
		case 118:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.CONTINUANCE_TYPE), source);
			}
			return Read((Solleren.Griffon.Network.CONTINUANCE_TYPE)value, source);
		case 119:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.DIFFICULTY), source);
			}
			return Read((Solleren.Griffon.Network.DIFFICULTY)value, source);
		case 120:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.CAMPAIGN_TYPE), source);
			}
			return Read((Solleren.Griffon.Network.CAMPAIGN_TYPE)value, source);
		case 121:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.GENDER), source);
			}
			return Read((Solleren.Griffon.Network.GENDER)value, source);
		case 122:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.STACKED_ITEM_CODE), source);
			}
			return Read((Solleren.Griffon.Network.STACKED_ITEM_CODE)value, source);
		case 123:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.PAYMENT_METHOD), source);
			}
			return Read((Solleren.Griffon.Network.PAYMENT_METHOD)value, source);
		case 124:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.SHOP_CATEGORY), source);
			}
			return Read((Solleren.Griffon.Network.SHOP_CATEGORY)value, source);
		case 125:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.BATTLE_CONDITION_KIND), source);
			}
			return Read((Solleren.Griffon.Network.BATTLE_CONDITION_KIND)value, source);
		case 126:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.BATTLE_CONDITION), source);
			}
			return Read((Solleren.Griffon.Network.BATTLE_CONDITION)value, source);
		case 127:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.SKILL_ACTION_TYPE), source);
			}
			return Read((Solleren.Griffon.Network.SKILL_ACTION_TYPE)value, source);
		case 128:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.TARGET_TYPE), source);
			}
			return Read((Solleren.Griffon.Network.TARGET_TYPE)value, source);
		case 129:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.DAMAGE_TYPE), source);
			}
			return Read((Solleren.Griffon.Network.DAMAGE_TYPE)value, source);
		case 130:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.EX_ATTACK_TYPE), source);
			}
			return Read((Solleren.Griffon.Network.EX_ATTACK_TYPE)value, source);
		case 131:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.EFFECT_TYPE), source);
			}
			return Read((Solleren.Griffon.Network.EFFECT_TYPE)value, source);
		case 132:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.SKILL_HATECTRL_TYPE), source);
			}
			return Read((Solleren.Griffon.Network.SKILL_HATECTRL_TYPE)value, source);
		case 133:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE), source);
			}
			return Read((Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE)value, source);
		case 134:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.PUTIN_LINK_TYPE), source);
			}
			return Read((Solleren.Griffon.Network.PUTIN_LINK_TYPE)value, source);
		case 135:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.SKILL_TYPE), source);
			}
			return Read((Solleren.Griffon.Network.SKILL_TYPE)value, source);
		case 136:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.SKILL_MOTION_CONDITION), source);
			}
			return Read((Solleren.Griffon.Network.SKILL_MOTION_CONDITION)value, source);
		case 137:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.MOB_TYPE), source);
			}
			return Read((Solleren.Griffon.Network.MOB_TYPE)value, source);
		case 138:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.SUPER_ARMOR_TYPE), source);
			}
			return Read((Solleren.Griffon.Network.SUPER_ARMOR_TYPE)value, source);
		case 139:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.ADVENT_TYPE), source);
			}
			return Read((Solleren.Griffon.Network.ADVENT_TYPE)value, source);
		case 140:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY), source);
			}
			return Read((Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY)value, source);
		case 141:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.BATTLE_CONDITION_KIND, uint>), source);
			}
			// When a boxed pair does come in, the cast unboxes it, and Read works from that pair's
			// key and value rather than from the default one.
			return Read((System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.BATTLE_CONDITION_KIND, uint>)value, source);
		case 142:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<string, GriffonData.MOB_DATA.MobDataAIParam>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<string, GriffonData.MOB_DATA.MobDataAIParam>)value, source);
		case 143:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.JOB_CATEGORY), source);
			}
			return Read((Solleren.Griffon.Network.JOB_CATEGORY)value, source);
		case 144:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<int, GriffonData.AllianceTableData>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<int, GriffonData.AllianceTableData>)value, source);
		case 145:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<int, GriffonData.ItemIconData>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<int, GriffonData.ItemIconData>)value, source);
		case 146:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<uint, string>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<uint, string>)value, source);
		case 147:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<int, GriffonData.GuildRankInfo>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<int, GriffonData.GuildRankInfo>)value, source);
		case 148:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<uint, GriffonData.GuildStackedItemData>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<uint, GriffonData.GuildStackedItemData>)value, source);
		case 149:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<string, GriffonData.AndroidBillingData>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<string, GriffonData.AndroidBillingData>)value, source);
		case 150:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<string, GriffonData.NaverBillingData>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<string, GriffonData.NaverBillingData>)value, source);
		case 151:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<string, GriffonData.IosBillingData>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<string, GriffonData.IosBillingData>)value, source);
		case 152:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<int, GriffonData.ExchangeContentTableInfoList>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<int, GriffonData.ExchangeContentTableInfoList>)value, source);
		case 153:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<int, GriffonData.EquipmentItem>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<int, GriffonData.EquipmentItem>)value, source);
		case 154:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<int, GriffonData.StackItem>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<int, GriffonData.StackItem>)value, source);
		case 155:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<ConditionAction, GriffonData.ConditionVisualData>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<ConditionAction, GriffonData.ConditionVisualData>)value, source);
		case 156:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<GriffonData.CharacterDramaData>>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<GriffonData.CharacterDramaData>>)value, source);
		case 157:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<uint, uint>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<uint, uint>)value, source);
		case 158:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.RARITY, System.Collections.Generic.List<GriffonData.PrefixLevelData>>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.RARITY, System.Collections.Generic.List<GriffonData.PrefixLevelData>>)value, source);
		case 159:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.RARITY, GriffonData.RarityTableInfo>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.RARITY, GriffonData.RarityTableInfo>)value, source);
		case 160:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<uint, System.Collections.Generic.Dictionary<uint, string>>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<uint, System.Collections.Generic.Dictionary<uint, string>>)value, source);
		case 161:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<int, GriffonData.ExchangeData>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<int, GriffonData.ExchangeData>)value, source);
		case 162:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.RARITY, System.Collections.Generic.List<GriffonData.EnhanceLevelData>>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.RARITY, System.Collections.Generic.List<GriffonData.EnhanceLevelData>>)value, source);
		case 163:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<int, GriffonData.LotteryData>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<int, GriffonData.LotteryData>)value, source);
		case 164:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<int, GriffonData.ShopItemInfo>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<int, GriffonData.ShopItemInfo>)value, source);
		case 165:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<int, GriffonData.UserRankInfo>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<int, GriffonData.UserRankInfo>)value, source);
		case 166:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<long, GriffonData.SKILL_DATA>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<long, GriffonData.SKILL_DATA>)value, source);
		case 167:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<uint, GriffonData.SKILL_ACTION_DATA>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<uint, GriffonData.SKILL_ACTION_DATA>)value, source);
		case 168:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<uint, GriffonData.ConditionData>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<uint, GriffonData.ConditionData>)value, source);
		case 169:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<GriffonData.LotteryLineupData>>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<GriffonData.LotteryLineupData>>)value, source);
		case 170:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.JOB, GriffonData.JobInfo>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.JOB, GriffonData.JobInfo>)value, source);
		case 171:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<uint, GriffonData.MOB_DATA>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<uint, GriffonData.MOB_DATA>)value, source);
		case 172:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<GriffonData.QuestAreaIdentifier, GriffonData.SharedMonsterDamageRewardTableAreaInfo>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<GriffonData.QuestAreaIdentifier, GriffonData.SharedMonsterDamageRewardTableAreaInfo>)value, source);
		case 173:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.JOB, GriffonData.JobData>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.JOB, GriffonData.JobData>)value, source);
		case 174:
			if ((value == null))
			{
				return Read(default(System.Collections.Generic.KeyValuePair<int, GriffonData.TalkNpcTableData>), source);
			}
			return Read((System.Collections.Generic.KeyValuePair<int, GriffonData.TalkNpcTableData>)value, source);
		case 175:
			if ((value == null))
			{
				return Read(default(Solleren.Griffon.Network.AVATAR_PART), source);
			}
			return Read((Solleren.Griffon.Network.AVATAR_PART)value, source);
		}
		// Keys that match no case, including -1 and the unused 0 to 2, reach this line and give
		// null rather than an exception.
		return null;
	}
	/// <summary>
	/// Writes field 1 (rank) and field 2 (point), in that order, and leaves out any field that
	/// holds no value. An object with no rank and a point of 0 therefore produces no bytes at all.
	/// </summary>
	private static void Write(GriffonData.BattlePointTableData obj, ProtoBuf.ProtoWriter dest)
	{
		// Any subclass is rejected here. A derived instance passed to this overload is reported
		// through ThrowUnexpectedSubtype with the expected type and the actual type, so only
		// objects whose runtime type is exactly BattlePointTableData get written.
		if (((object)(obj.GetType()) != typeof(GriffonData.BattlePointTableData)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GriffonData.BattlePointTableData), obj.GetType());
		}
		// rank is nullable, and field 1 is only written when it has a value. On reading, an absent
		// field 1 leaves rank as it was, so a null rank comes back null on a new object.
		System.Nullable<Solleren.Griffon.Network.BATTLE_RANK> rank = obj.rank;
		if ((rank.HasValue))
		{
			Solleren.Griffon.Network.BATTLE_RANK value = rank.GetValueOrDefault();
			// The header for field 1 is written before the member is checked. An unrecognised
			// member therefore reaches ThrowEnumException after that header is already in the
			// output.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.Variant, dest);
			Solleren.Griffon.Network.BATTLE_RANK current = value;
			// This chain maps each of the five members to a fixed wire number: BEGINNER goes out
			// as 10, MIDDLE as 19, ADVANCED as 26, EXPERT as 33 and SUPER_EXPERT as 50. The Read
			// overload below maps the same numbers back, so the two chains must always change
			// together.
			if ((current == Solleren.Griffon.Network.BATTLE_RANK.BEGINNER))
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)10, dest);
			}
			else
			{
				if ((current == Solleren.Griffon.Network.BATTLE_RANK.MIDDLE))
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)19, dest);
				}
				else
				{
					if ((current == Solleren.Griffon.Network.BATTLE_RANK.ADVANCED))
					{
						ProtoBuf.ProtoWriter.WriteInt32((int)26, dest);
					}
					else
					{
						if ((current == Solleren.Griffon.Network.BATTLE_RANK.EXPERT))
						{
							ProtoBuf.ProtoWriter.WriteInt32((int)33, dest);
						}
						else
						{
							if ((current == Solleren.Griffon.Network.BATTLE_RANK.SUPER_EXPERT))
							{
								ProtoBuf.ProtoWriter.WriteInt32((int)50, dest);
							}
							else
							{
								// Any other value, such as an integer cast to BATTLE_RANK that
								// matches none of the five members, is passed with the writer to
								// ThrowEnumException instead of having a number written.
								ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
							}
						}
					}
				}
			}
		}
		// point is a uint, and 0 is left out. Reading into a new object therefore gives the same
		// result whether point was 0 or the field was absent.
		uint point = obj.point;
		if ((point != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, ProtoBuf.WireType.Variant, dest);
			// The value is written as a varint. For example, 300 takes two bytes after the header,
			// and values below 128 take one.
			ProtoBuf.ProtoWriter.WriteUInt32(point, dest);
		}
	}
	private static GriffonData.BattlePointTableData Read(GriffonData.BattlePointTableData obj, ProtoBuf.ProtoReader source)
	{
		// rank is declared once, outside the loop. Every path through the field-1 branch assigns
		// it before it is wrapped in a nullable, so it is always definitely assigned when used.
		Solleren.Griffon.Network.BATTLE_RANK rank;
		int field;
		// ReadFieldHeader gives the next field number, or 0 when the message has no more fields,
		// so the loop runs once per field in wire order. If a field appears twice, it is read
		// twice and the later value overwrites the earlier one.
		while (((field = source.ReadFieldHeader()) > 0))
		{
			int fieldNumber = field;
			// The nested ifs dispatch on the field number: field 1 takes the outer else branch,
			// field 2 the inner else branch, and any other number the innermost branch, which
			// skips the field.
			if ((fieldNumber != 1))
			{
				if ((fieldNumber != 2))
				{
					// obj is created as soon as any field is met, including an unknown one, so a
					// message made only of skipped fields still yields an instance. NoteObject
					// registers the new instance with the reader straight after it is constructed
					// and before any field is read into it.
					if ((obj == null))
					{
						GriffonData.BattlePointTableData created = new GriffonData.BattlePointTableData();
						ProtoBuf.ProtoReader.NoteObject(created, source);
						obj = created;
					}
					// SkipField consumes a field this method does not handle, such as a field 3,
					// so that the next ReadFieldHeader starts at the following field.
					source.SkipField();
					continue;
				}
				else
				{
					if ((obj == null))
					{
						GriffonData.BattlePointTableData created = new GriffonData.BattlePointTableData();
						ProtoBuf.ProtoReader.NoteObject(created, source);
						obj = created;
					}
					// The value read is assigned even when it is 0. It therefore overwrites a
					// nonzero point already held by an obj that was passed in.
					uint point = source.ReadUInt32();
					obj.point = point;
					continue;
				}
			}
			else
			{
				if ((obj == null))
				{
					GriffonData.BattlePointTableData created = new GriffonData.BattlePointTableData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				// The raw number goes through the reverse of the writer's chain: 10 becomes
				// BEGINNER, 19 MIDDLE, 26 ADVANCED, 33 EXPERT and 50 SUPER_EXPERT.
				int rawRank = source.ReadInt32();
				if ((rawRank == 10))
				{
					rank = Solleren.Griffon.Network.BATTLE_RANK.BEGINNER;
				}
				else
				{
					if ((rawRank == 19))
					{
						rank = Solleren.Griffon.Network.BATTLE_RANK.MIDDLE;
					}
					else
					{
						if ((rawRank == 26))
						{
							rank = Solleren.Griffon.Network.BATTLE_RANK.ADVANCED;
						}
						else
						{
							if ((rawRank == 33))
							{
								rank = Solleren.Griffon.Network.BATTLE_RANK.EXPERT;
							}
							else
							{
								if ((rawRank == 50))
								{
									rank = Solleren.Griffon.Network.BATTLE_RANK.SUPER_EXPERT;
								}
								else
								{
									// A number outside the five known ones, such as 11, is passed
									// with the enum type to ThrowEnumException. The default
									// assignment after that call keeps rank definitely assigned on
									// this path.
									source.ThrowEnumException(typeof(Solleren.Griffon.Network.BATTLE_RANK), rawRank);
									rank = default(Solleren.Griffon.Network.BATTLE_RANK);
								}
							}
						}
					}
				}
				// Wrapping rank in a nullable means that a field 1 present on the wire always
				// leaves obj.rank holding a value. This replaces any rank an obj passed in already
				// had.
				System.Nullable<Solleren.Griffon.Network.BATTLE_RANK> nullableRank = new System.Nullable<Solleren.Griffon.Network.BATTLE_RANK>(rank);
				obj.rank = nullableRank;
				continue;
			}
		}
		// With no supplied obj and no fields on the wire, the loop never runs and the instance is
		// created here. The method therefore never returns null.
		if ((obj == null))
		{
			GriffonData.BattlePointTableData created = new GriffonData.BattlePointTableData();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes id, name and masterNpcId as fields 1, 2 and 3, leaving out each one that is 0 or
	/// null.
	/// </summary>
	private static void Write(GriffonData.AllianceTableData obj, ProtoBuf.ProtoWriter dest)
	{
		// The check compares the exact runtime type, as in the BattlePointTableData writer. A
		// subclass instance is reported through ThrowUnexpectedSubtype instead of being written as
		// the base class.
		if (((object)(obj.GetType()) != typeof(GriffonData.AllianceTableData)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GriffonData.AllianceTableData), obj.GetType());
		}
		// id is left out when it is 0, so reading back into a new object gives the same id whether
		// it was 0 or absent.
		int id = obj.id;
		if ((id != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		// Only null is left out. Any non-null string, whatever its length, gets a header and is
		// written.
		string name = obj.name;
		if ((name != null))
		{
			// WireType.String marks length-delimited data: the string's byte length is written
			// first, followed by its bytes.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name, dest);
		}
		// masterNpcId is written as a varint only when it is nonzero. A negative value written
		// this way, such as -1, takes ten bytes after the header.
		int masterNpcId = obj.masterNpcId;
		if ((masterNpcId != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(masterNpcId, dest);
		}
	}
	private static GriffonData.AllianceTableData Read(GriffonData.AllianceTableData obj, ProtoBuf.ProtoReader source)
	{
		int field;
		// This is the same header loop as in the BattlePointTableData reader, extended to three
		// fields. It ends when ReadFieldHeader returns 0, and a repeated field keeps its last
		// value.
		while (((field = source.ReadFieldHeader()) > 0))
		{
			int fieldNumber = field;
			if ((fieldNumber != 1))
			{
				if ((fieldNumber != 2))
				{
					if ((fieldNumber != 3))
					{
						// As in every branch, the instance is created and noted before the field
						// is handled, so that an unknown field number still produces an object.
						if ((obj == null))
						{
							GriffonData.AllianceTableData created = new GriffonData.AllianceTableData();
							ProtoBuf.ProtoReader.NoteObject(created, source);
							obj = created;
						}
						// Any field number other than 1, 2 or 3 is skipped, and the fields around
						// it are still read.
						source.SkipField();
						continue;
					}
					else
					{
						if ((obj == null))
						{
							GriffonData.AllianceTableData created = new GriffonData.AllianceTableData();
							ProtoBuf.ProtoReader.NoteObject(created, source);
							obj = created;
						}
						// The value is assigned even when it is 0, so an explicit 0 on the wire
						// replaces a masterNpcId already present in an obj that was passed in.
						int masterNpcId = source.ReadInt32();
						obj.masterNpcId = masterNpcId;
						continue;
					}
				}
				else
				{
					if ((obj == null))
					{
						GriffonData.AllianceTableData created = new GriffonData.AllianceTableData();
						ProtoBuf.ProtoReader.NoteObject(created, source);
						obj = created;
					}
					string name = source.ReadString();
					// The null check means a null result from ReadString leaves obj.name unchanged
					// instead of clearing it.
					if ((name != null))
					{
						obj.name = name;
					}
					continue;
				}
			}
			else
			{
				if ((obj == null))
				{
					GriffonData.AllianceTableData created = new GriffonData.AllianceTableData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				// id is assigned on every occurrence of field 1, so the last occurrence on the
				// wire decides the result.
				int id = source.ReadInt32();
				obj.id = id;
				continue;
			}
		}
		// When the message has no fields and no obj was supplied, this creates the instance, so
		// the caller always receives an object.
		if ((obj == null))
		{
			GriffonData.AllianceTableData created = new GriffonData.AllianceTableData();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// The header for field 1 is written for every member, with no value left out as the table
	/// writers do. The member is then mapped to its wire number: SilverWolf goes out as 1,
	/// BlackGanjira as 2 and Devi as 3.
	/// </summary>
	private static void Write(GriffonData.Alliance obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.Variant, dest);
		if ((obj == GriffonData.Alliance.SilverWolf))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
		}
		else
		{
			if ((obj == GriffonData.Alliance.BlackGanjira))
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
			}
			else
			{
				if ((obj == GriffonData.Alliance.Devi))
				{
					ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
				}
				else
				{
					// A value that is none of the three members, such as an integer cast to
					// Alliance, is passed with the writer to ThrowEnumException after the header
					// has been written.
					ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
				}
			}
		}
	}
	/// <summary>
	/// Only the varint value is consumed here, with no header read. The number is then mapped back
	/// to a member; for example, a raw 2 becomes BlackGanjira and a raw 3 becomes Devi.
	/// </summary>
	private static GriffonData.Alliance Read(GriffonData.Alliance obj, ProtoBuf.ProtoReader source)
	{
		GriffonData.Alliance alliance;
		int rawValue = source.ReadInt32();
		if ((rawValue == 1))
		{
			alliance = GriffonData.Alliance.SilverWolf;
		}
		else
		{
			if ((rawValue == 2))
			{
				alliance = GriffonData.Alliance.BlackGanjira;
			}
			else
			{
				if ((rawValue == 3))
				{
					alliance = GriffonData.Alliance.Devi;
				}
				else
				{
					// A number outside 1 to 3 is passed with the enum type to ThrowEnumException.
					// The default assignment after that call keeps alliance definitely assigned on
					// every path.
					source.ThrowEnumException(typeof(GriffonData.Alliance), rawValue);
					alliance = default(GriffonData.Alliance);
				}
			}
		}
		// The returned enum comes from the raw number read here, whatever value was passed in as
		// obj.
		return alliance;
	}
	/// <summary>
	/// Writes only field 1, region, for an object whose runtime type is exactly AndroidBillingData.
	/// An object of that type whose region is 0 writes no bytes here.
	/// </summary>
	private static void Write(GriffonData.AndroidBillingData obj, ProtoBuf.ProtoWriter dest)
	{
		// A class derived from AndroidBillingData is reported through ThrowUnexpectedSubtype. It
		// is not accepted as its base type by this overload.
		if (((object)(obj.GetType()) != typeof(GriffonData.AndroidBillingData)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GriffonData.AndroidBillingData), obj.GetType());
		}
		// region is left out when it is 0, following the same rule as the other integer fields,
		// and written as a varint otherwise.
		int region = obj.region;
		if ((region != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(region, dest);
		}
	}
	private static GriffonData.AndroidBillingData Read(GriffonData.AndroidBillingData obj, ProtoBuf.ProtoReader source)
	{
		int field;
		// The header loop handles field 1 and skips every other field number. It ends when
		// ReadFieldHeader returns 0.
		while (((field = source.ReadFieldHeader()) > 0))
		{
			int fieldNumber = field;
			if ((fieldNumber != 1))
			{
				// Any other field creates and notes the instance first, then skips the field, so
				// an unknown field still produces an object to return.
				if ((obj == null))
				{
					GriffonData.AndroidBillingData created = new GriffonData.AndroidBillingData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				source.SkipField();
				continue;
			}
			else
			{
				if ((obj == null))
				{
					GriffonData.AndroidBillingData created = new GriffonData.AndroidBillingData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				// Every occurrence of field 1 replaces obj.region, including an explicit 0, so the
				// last occurrence on the wire wins.
				int region = source.ReadInt32();
				obj.region = region;
				continue;
			}
		}
		// With no fields and no supplied obj, the instance is created here, so the result is never
		// null.
		if ((obj == null))
		{
			GriffonData.AndroidBillingData created = new GriffonData.AndroidBillingData();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
}
