public sealed class GriffonDataSerializer : ProtoBuf.Meta.TypeModel
{
	private static readonly System.Collections.Generic.Dictionary<System.Type, int> knownTypes;
	public GriffonDataSerializer()
	{
	}
	static GriffonDataSerializer()
	{
		// The capacity of 176 covers the keys added below, whose slots run from 3 to 175. Add
		// raises on a duplicate type, so each type may appear only once or the static constructor
		// fails and the whole model becomes unusable.
		knownTypes = new System.Collections.Generic.Dictionary<System.Type, int>(176);
		// The three platform billing types share slot 6 with BillingDataBase, listed further down,
		// so a lookup for any of them reaches the same slot as the base type. Slot numbers are not
		// unique across keys, and adding a new subtype here means choosing whether it shares 6 or
		// gets its own slot.
		knownTypes.Add(typeof(GriffonData.AndroidBillingData), (int)6);
		knownTypes.Add(typeof(GriffonData.NaverBillingData), (int)6);
		knownTypes.Add(typeof(GriffonData.IosBillingData), (int)6);
		knownTypes.Add(typeof(GriffonData.BattlePointTableData), (int)3);
		knownTypes.Add(typeof(GriffonData.AllianceTableData), (int)4);
		knownTypes.Add(typeof(GriffonData.Alliance), (int)5);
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
		knownTypes.Add(typeof(GriffonData.GriffonDatabase), (int)92);
		knownTypes.Add(typeof(GriffonData.BattleDemographicData), (int)93);
		knownTypes.Add(typeof(GriffonData.AvatarItemTableData), (int)94);
		knownTypes.Add(typeof(GriffonData.PassiveSkillLearningData), (int)95);
		knownTypes.Add(typeof(GriffonData.PassiveSkillLearningParam), (int)96);
		knownTypes.Add(typeof(GriffonData.ClientSettingsData), (int)97);
		knownTypes.Add(typeof(GriffonData.ClientSettingsData.ChatRoomSettings), (int)98);
		knownTypes.Add(typeof(GriffonData.ClientSettingsData.TutorialSettings), (int)99);
		knownTypes.Add(typeof(GriffonData.ClientSettingsData.WorldSettings), (int)100);
		knownTypes.Add(typeof(GriffonData.ClientSettingsData.CommonSettings), (int)101);
		knownTypes.Add(typeof(GriffonData.TalkNpcTableData), (int)102);
		// Library and platform types such as Vector2 and the KeyValuePair instances get slots as
		// well, because dictionary entries and vectors inside the records are serialized as their
		// own messages.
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
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<GriffonData.QuestAreaIdentifier, GriffonData.SharedMonsterDamageRewardTableAreaInfo>), (int)172);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<Solleren.Griffon.Network.JOB, GriffonData.JobData>), (int)173);
		knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, GriffonData.TalkNpcTableData>), (int)174);
		knownTypes.Add(typeof(Solleren.Griffon.Network.AVATAR_PART), (int)175);
	}
	private static void Write(GriffonData.BattlePointTableData obj, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted. A derived instance raises instead of being written
		// silently as the base type and losing its extra fields.
		if (((object)(obj.GetType()) != typeof(GriffonData.BattlePointTableData)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GriffonData.BattlePointTableData), obj.GetType());
		}
		// A null rank writes nothing at all, which lets the reader tell "no rank" apart from any
		// real rank. A rank that is present is always written, because none of the members maps to
		// 0.
		System.Nullable<Solleren.Griffon.Network.BATTLE_RANK> rank = obj.rank;
		if ((rank.HasValue))
		{
			Solleren.Griffon.Network.BATTLE_RANK value = rank.GetValueOrDefault();
			// The field header is written before the enum is checked, so an unmapped rank raises
			// only after field 1 has already been started on the stream. The output must be thrown
			// away on that exception.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.Variant, dest);
			Solleren.Griffon.Network.BATTLE_RANK current = value;
			// The wire numbers are fixed per enum member and do not follow the enum's own values.
			// E is 10, D is 19, C is 26, B is 33 and A is 50, so a rank of B goes out as the
			// varint 33. Read must use the same table, or the data written here cannot be read
			// back.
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
								// Any rank outside the five mapped members is rejected rather than
								// written as its raw value.
								ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
							}
						}
					}
				}
			}
		}
		uint point = obj.point;
		// A point of 0 is omitted. On read, a missing field 2 leaves point at whatever the object
		// already holds, which is 0 for a newly created object.
		if ((point != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(point, dest);
		}
	}
	private static GriffonData.BattlePointTableData Read(GriffonData.BattlePointTableData obj, ProtoBuf.ProtoReader source)
	{
		Solleren.Griffon.Network.BATTLE_RANK rank;
		int field;
		// ReadFieldHeader returns 0 or less at the end of this message, which ends the loop.
		// Fields may arrive in any order, and a repeated field number overwrites the earlier
		// value.
		while (((field = source.ReadFieldHeader()) > 0))
		{
			int fieldNumber = field;
			if ((fieldNumber != 1))
			{
				if ((fieldNumber != 2))
				{
					// The object is created lazily on the first field of any kind, unknown fields
					// included. A caller-supplied obj is filled in place rather than replaced.
					if ((obj == null))
					{
						GriffonData.BattlePointTableData created = new GriffonData.BattlePointTableData();
						// Registering the new object with the reader before any of its fields are
						// set lets reference tracking resolve back-references to it while it is
						// still being read.
						ProtoBuf.ProtoReader.NoteObject(created, source);
						obj = created;
					}
					// Unknown field numbers are skipped rather than raising, so data from a schema
					// with extra fields still loads.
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
				// This is the inverse of the table in Write: 10 reads as E, 19 as D, 26 as C, 33
				// as B and 50 as A. Any other number, including 0, raises.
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
									source.ThrowEnumException(typeof(Solleren.Griffon.Network.BATTLE_RANK), rawRank);
									// This assignment only satisfies definite assignment for the
									// compiler, since ThrowEnumException is expected to throw.
									rank = default(Solleren.Griffon.Network.BATTLE_RANK);
								}
							}
						}
					}
				}
				// Rank is stored as nullable, so reading field 1 always leaves a value set, even
				// though Write leaves the field out for null.
				System.Nullable<Solleren.Griffon.Network.BATTLE_RANK> nullableRank = new System.Nullable<Solleren.Griffon.Network.BATTLE_RANK>(rank);
				obj.rank = nullableRank;
				continue;
			}
		}
		// A message with no fields still produces a fresh default object, so this method never
		// returns null.
		if ((obj == null))
		{
			GriffonData.BattlePointTableData created = new GriffonData.BattlePointTableData();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	private static void Write(GriffonData.AllianceTableData obj, ProtoBuf.ProtoWriter dest)
	{
		// Subclasses are rejected here, just as for the battle-point table.
		if (((object)(obj.GetType()) != typeof(GriffonData.AllianceTableData)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GriffonData.AllianceTableData), obj.GetType());
		}
		int id = obj.id;
		// A zero id and a zero masterNpcId are omitted, and so is a null name. An empty name,
		// however, is still written, because only null is checked.
		if ((id != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		string name = obj.name;
		if ((name != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name, dest);
		}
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
		while (((field = source.ReadFieldHeader()) > 0))
		{
			int fieldNumber = field;
			if ((fieldNumber != 1))
			{
				if ((fieldNumber != 2))
				{
					if ((fieldNumber != 3))
					{
						if ((obj == null))
						{
							GriffonData.AllianceTableData created = new GriffonData.AllianceTableData();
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
							GriffonData.AllianceTableData created = new GriffonData.AllianceTableData();
							ProtoBuf.ProtoReader.NoteObject(created, source);
							obj = created;
						}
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
					// The null check keeps an existing name on obj from being cleared. A name that
					// was present but empty is still assigned.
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
				int id = source.ReadInt32();
				obj.id = id;
				continue;
			}
		}
		if ((obj == null))
		{
			GriffonData.AllianceTableData created = new GriffonData.AllianceTableData();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	private static void Write(GriffonData.Alliance obj, ProtoBuf.ProtoWriter dest)
	{
		// An Alliance is written as a single varint in field 1 of its own message. Unlike the
		// record types, nothing here checks the runtime type, because an enum value cannot be
		// subclassed.
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.Variant, dest);
		// HUMAN is written as 1, ELF as 2 and DWARF as 3. No member maps to 0, so the default of
		// an unset enum raises rather than being written.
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
					ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
				}
			}
		}
	}
	/// <summary>
	/// The obj argument is never used. The result depends only on the single varint read from
	/// source.
	/// </summary>
	private static GriffonData.Alliance Read(GriffonData.Alliance obj, ProtoBuf.ProtoReader source)
	{
		GriffonData.Alliance alliance;
		// Only one value is read, with no field-header loop, so the caller must already have
		// placed the reader on the value. Anything other than 1, 2 or 3 raises.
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
					source.ThrowEnumException(typeof(GriffonData.Alliance), rawValue);
					// This default exists only for definite assignment, since the enum exception
					// is expected to throw first.
					alliance = default(GriffonData.Alliance);
				}
			}
		}
		return alliance;
	}
	private static void Write(GriffonData.AndroidBillingData obj, ProtoBuf.ProtoWriter dest)
	{
		// Android billing data must be exactly this type, even though it shares slot 6 with the
		// base type in the map.
		if (((object)(obj.GetType()) != typeof(GriffonData.AndroidBillingData)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GriffonData.AndroidBillingData), obj.GetType());
		}
		int region = obj.region;
		// A region of 0 is left out, and reading an object without field 1 leaves region at 0 when
		// the object is new.
		if ((region != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(region, dest);
		}
	}
	private static GriffonData.AndroidBillingData Read(GriffonData.AndroidBillingData obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			int fieldNumber = field;
			if ((fieldNumber != 1))
			{
				if ((obj == null))
				{
					GriffonData.AndroidBillingData created = new GriffonData.AndroidBillingData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				// Fields other than region are skipped, so any fields a billing record carries
				// beyond region are ignored by this reader.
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
				int region = source.ReadInt32();
				obj.region = region;
				continue;
			}
		}
		// An empty billing message still yields a new default object rather than null.
		if ((obj == null))
		{
			GriffonData.AndroidBillingData created = new GriffonData.AndroidBillingData();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
}
