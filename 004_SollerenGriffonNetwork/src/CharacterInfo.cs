/*
 * Holds one character's data as a mutable object: identity, appearance, job, stats, skill slots,
 * equipment and quest counters. Create and CreateList build instances from parsed LitJson data.
 * ToString writes an instance back out as a JSON object with the same key names, and Clone gives a
 * shallow copy. Equipment is read and written by EQUIPPED_POSITION through two switches that must
 * stay in step, costume slots have their own lookup, and GetVisualItem puts a costume over the
 * equipped item. The job category is not part of the JSON; it is filled only when a caller assigns
 * onFindJobCategory and then calls FindJobCategory.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Solleren.Griffon.Network
{

	/// <summary>
	/// Serializable applies to the class's fields, not its properties. The JSON conversion in this
	/// class goes through Create and ToString instead and does not rely on the attribute.
	/// </summary>
	[Serializable]
	public class CharacterInfo : ICloneable
	{

		/// <summary>
		/// Signature of the lookup that FindJobCategory calls. It receives JobCode cast to JOB and
		/// returns the category to store, so the mapping from job to category belongs to whoever
		/// supplies the delegate, not to this class.
		/// </summary>
		public delegate JOB_CATEGORY FindJobCategoryDelegate(JOB job);

		/// <summary>
		/// Builds a character from the core fields only. Gexp, the numbered weapon and armour
		/// slots, every costume, accessory and support slot, the passive skills, the quest
		/// counters, the remaining flags and SwitchableJobCodes keep their defaults of 0, null or
		/// false. Callers who need them must set the properties afterwards.
		/// </summary>
		public CharacterInfo(
			int id,
			int userId,
			int slot,
			string name,
			int gender,
			int hairstyle,
			int haircolor,
			int face,
			int jobCode,
			int experience,
			int level,
			int maxHp,
			int strength,
			int mAttack,
			int vitality,
			int mDefence,
			int dexterity,
			int agility,
			int intelligence,
			int skillPoint,
			int skillSlot1,
			int skillSlot2,
			int skillSlot3,
			int skillSlot4,
			int equipWeaponLeft,
			int equipWeaponRight,
			int equipHead,
			int equipBody,
			int equipLeg
		)
		{
			// Each argument is stored unchanged through its property, with no range or null
			// checks, so a null name or a negative stat is kept as given.
			Id = id;
			UserId = userId;
			Slot = slot;
			Name = name;
			Gender = gender;
			Hairstyle = hairstyle;
			Haircolor = haircolor;
			Face = face;
			JobCode = jobCode;
			Experience = experience;
			Level = level;
			MaxHp = maxHp;
			Strength = strength;
			MAttack = mAttack;
			Vitality = vitality;
			MDefence = mDefence;
			Dexterity = dexterity;
			Agility = agility;
			Intelligence = intelligence;
			SkillPoint = skillPoint;
			SkillSlot1 = skillSlot1;
			SkillSlot2 = skillSlot2;
			SkillSlot3 = skillSlot3;
			SkillSlot4 = skillSlot4;
			EquipWeaponLeft = equipWeaponLeft;
			EquipWeaponRight = equipWeaponRight;
			EquipHead = equipHead;
			EquipBody = equipBody;
			EquipLeg = equipLeg;
			// These two are set here but not in the parameterless constructor. An instance made
			// here starts with an empty room token and selectable in PvP. One made by Create
			// starts with a null token and false unless the JSON supplies those keys.
			RoomToken = string.Empty;
			IsSelectableInPvp = true;
		}

		/// <summary>
		/// Leaves every field at its default of 0, null or false. Create relies on this and fills
		/// only the keys present in the JSON.
		/// </summary>
		public CharacterInfo()
		{
		}


		/// <summary>
		/// Stays null until FindJobCategory succeeds. It is not updated when JobCode changes, so
		/// after editing JobCode a caller must call FindJobCategory again to keep the two in step.
		/// </summary>
		private JOB_CATEGORY? _jobCategory;
		/// <summary>
		/// The private setter keeps assignments inside this class, where FindJobCategory is the
		/// only writer. Create and ToString neither read nor write it, and Clone copies whatever
		/// value it holds.
		/// </summary>
		public JOB_CATEGORY? JobCategory { get { return _jobCategory; } private set { _jobCategory = value; } }

		/// <summary>
		/// Public delegate field that callers must assign before calling FindJobCategory. Neither
		/// constructor nor Create sets it, and Clone copies the same delegate reference into the
		/// copy.
		/// </summary>
		public CharacterInfo.FindJobCategoryDelegate onFindJobCategory;

		/// <summary>
		/// Backing fields for the properties below. Each property is a plain get and set with no
		/// validation or change notification, so any value from a caller or from Create is stored
		/// as it is.
		/// </summary>
		private int _id;
		private int _userId;
		private int _slot;
		private string _name;
		private int _gender;
		private int _hairstyle;
		private int _haircolor;
		private int _face;
		private int _jobCode;
		private int _experience;
		/// <summary>
		/// Filled only by Create or through the property; the main constructor has no parameter for
		/// it.
		/// </summary>
		private int _gexp;
		private int _level;
		private int _maxHp;
		private int _strength;
		private int _mAttack;
		private int _vitality;
		private int _mDefence;
		private int _dexterity;
		private int _agility;
		private int _intelligence;
		private int _skillPoint;
		private int _skillSlot1;
		private int _skillSlot2;
		private int _skillSlot3;
		private int _skillSlot4;
		/// <summary>
		/// Passive skills are nullable, unlike the active skill slots, so an absent passive skill
		/// is null rather than 0. Each passive slot is paired with a nullable level field of the
		/// same number.
		/// </summary>
		private int? _passiveSkillSlot1;
		private int? _passiveSkillSlot1Lv;
		private int? _passiveSkillSlot2;
		private int? _passiveSkillSlot2Lv;
		private int? _passiveSkillSlot3;
		private int? _passiveSkillSlot3Lv;
		private int? _passiveSkillSlot4;
		private int? _passiveSkillSlot4Lv;
		private int? _passiveSkillSlot5;
		private int? _passiveSkillSlot5Lv;
		/// <summary>
		/// Each weapon side and the head, body and leg parts have a base slot, three numbered slots
		/// and one costume slot. The base and numbered slots are the ones GetEquipmentItem and
		/// SetEquipmentItem reach; costume slots are read through GetCostumeItem and written only
		/// through their properties.
		/// </summary>
		private int _equipWeaponLeft;
		private int _equipWeaponLeft1;
		private int _equipWeaponLeft2;
		private int _equipWeaponLeft3;
		private int _equipCostumeWeaponLeft;
		private int _equipWeaponRight;
		private int _equipWeaponRight1;
		private int _equipWeaponRight2;
		private int _equipWeaponRight3;
		private int _equipCostumeWeaponRight;
		private int _equipHead;
		private int _equipHead1;
		private int _equipHead2;
		private int _equipHead3;
		private int _equipCostumeHead;
		private int _equipBody;
		private int _equipBody1;
		private int _equipBody2;
		private int _equipBody3;
		private int _equipCostumeBody;
		private int _equipLeg;
		private int _equipLeg1;
		private int _equipLeg2;
		private int _equipLeg3;
		private int _equipCostumeLeg;
		/// <summary>
		/// The two accessory slots each have a costume counterpart, and the twelve support slots
		/// have none. 0 is what the lookups return for a position they do not cover, and
		/// FindEquippedPosition treats 0 as no item.
		/// </summary>
		private int _equipAccessory1;
		private int _equipAccessory2;
		private int _equipCostumeAccessory1;
		private int _equipCostumeAccessory2;
		private int _equipSupport1;
		private int _equipSupport2;
		private int _equipSupport3;
		private int _equipSupport4;
		private int _equipSupport5;
		private int _equipSupport6;
		private int _equipSupport7;
		private int _equipSupport8;
		private int _equipSupport9;
		private int _equipSupport10;
		private int _equipSupport11;
		private int _equipSupport12;
		private int _showToggleableEquipment;
		/// <summary>
		/// May be null on instances made by Create or the parameterless constructor; ToString
		/// writes a null token as an empty JSON string.
		/// </summary>
		private string _roomToken;
		private bool _isSelectableInPvp;
		private int _stateId;
		private bool _isFirst;
		private int _expiredAt;
		private int _totalPower;
		private int _potential;
		private int _remainingHelpquestPointCount;
		private int _remainingHelpquestRoomCount;
		private int _remainingDayOfTheWeekQuestRoomCount;
		/// <summary>
		/// Entries are nullable, so the list may hold null job codes. The whole list is null when
		/// the JSON lacks the key, and Clone shares this same list instance with the copy.
		/// </summary>
		private List<int?> _switchableJobCodes;

		/// <summary>
		/// One-to-one wrappers over the fields above. Create and ToString address each one by the
		/// camel-case JSON key of the same name.
		/// </summary>
		public int Id { get { return _id; } set { _id = value; } }
		public int UserId { get { return _userId; } set { _userId = value; } }
		public int Slot { get { return _slot; } set { _slot = value; } }
		public string Name { get { return _name; } set { _name = value; } }
		public int Gender { get { return _gender; } set { _gender = value; } }
		public int Hairstyle { get { return _hairstyle; } set { _hairstyle = value; } }
		public int Haircolor { get { return _haircolor; } set { _haircolor = value; } }
		public int Face { get { return _face; } set { _face = value; } }
		public int JobCode { get { return _jobCode; } set { _jobCode = value; } }
		public int Experience { get { return _experience; } set { _experience = value; } }
		public int Gexp { get { return _gexp; } set { _gexp = value; } }
		public int Level { get { return _level; } set { _level = value; } }
		public int MaxHp { get { return _maxHp; } set { _maxHp = value; } }
		public int Strength { get { return _strength; } set { _strength = value; } }
		public int MAttack { get { return _mAttack; } set { _mAttack = value; } }
		public int Vitality { get { return _vitality; } set { _vitality = value; } }
		public int MDefence { get { return _mDefence; } set { _mDefence = value; } }
		public int Dexterity { get { return _dexterity; } set { _dexterity = value; } }
		public int Agility { get { return _agility; } set { _agility = value; } }
		public int Intelligence { get { return _intelligence; } set { _intelligence = value; } }
		public int SkillPoint { get { return _skillPoint; } set { _skillPoint = value; } }
		public int SkillSlot1 { get { return _skillSlot1; } set { _skillSlot1 = value; } }
		public int SkillSlot2 { get { return _skillSlot2; } set { _skillSlot2 = value; } }
		public int SkillSlot3 { get { return _skillSlot3; } set { _skillSlot3 = value; } }
		public int SkillSlot4 { get { return _skillSlot4; } set { _skillSlot4 = value; } }
		/// <summary>
		/// A passive slot and its level are independent properties, so either can be null while the
		/// other holds a value.
		/// </summary>
		public int? PassiveSkillSlot1 { get { return _passiveSkillSlot1; } set { _passiveSkillSlot1 = value; } }
		public int? PassiveSkillSlot1Lv { get { return _passiveSkillSlot1Lv; } set { _passiveSkillSlot1Lv = value; } }
		public int? PassiveSkillSlot2 { get { return _passiveSkillSlot2; } set { _passiveSkillSlot2 = value; } }
		public int? PassiveSkillSlot2Lv { get { return _passiveSkillSlot2Lv; } set { _passiveSkillSlot2Lv = value; } }
		public int? PassiveSkillSlot3 { get { return _passiveSkillSlot3; } set { _passiveSkillSlot3 = value; } }
		public int? PassiveSkillSlot3Lv { get { return _passiveSkillSlot3Lv; } set { _passiveSkillSlot3Lv = value; } }
		public int? PassiveSkillSlot4 { get { return _passiveSkillSlot4; } set { _passiveSkillSlot4 = value; } }
		public int? PassiveSkillSlot4Lv { get { return _passiveSkillSlot4Lv; } set { _passiveSkillSlot4Lv = value; } }
		public int? PassiveSkillSlot5 { get { return _passiveSkillSlot5; } set { _passiveSkillSlot5 = value; } }
		public int? PassiveSkillSlot5Lv { get { return _passiveSkillSlot5Lv; } set { _passiveSkillSlot5Lv = value; } }
		public int EquipWeaponLeft { get { return _equipWeaponLeft; } set { _equipWeaponLeft = value; } }
		public int EquipWeaponLeft1 { get { return _equipWeaponLeft1; } set { _equipWeaponLeft1 = value; } }
		public int EquipWeaponLeft2 { get { return _equipWeaponLeft2; } set { _equipWeaponLeft2 = value; } }
		public int EquipWeaponLeft3 { get { return _equipWeaponLeft3; } set { _equipWeaponLeft3 = value; } }
		public int EquipCostumeWeaponLeft { get { return _equipCostumeWeaponLeft; } set { _equipCostumeWeaponLeft = value; } }
		public int EquipWeaponRight { get { return _equipWeaponRight; } set { _equipWeaponRight = value; } }
		public int EquipWeaponRight1 { get { return _equipWeaponRight1; } set { _equipWeaponRight1 = value; } }
		public int EquipWeaponRight2 { get { return _equipWeaponRight2; } set { _equipWeaponRight2 = value; } }
		public int EquipWeaponRight3 { get { return _equipWeaponRight3; } set { _equipWeaponRight3 = value; } }
		public int EquipCostumeWeaponRight { get { return _equipCostumeWeaponRight; } set { _equipCostumeWeaponRight = value; } }
		public int EquipHead { get { return _equipHead; } set { _equipHead = value; } }
		public int EquipHead1 { get { return _equipHead1; } set { _equipHead1 = value; } }
		public int EquipHead2 { get { return _equipHead2; } set { _equipHead2 = value; } }
		public int EquipHead3 { get { return _equipHead3; } set { _equipHead3 = value; } }
		public int EquipCostumeHead { get { return _equipCostumeHead; } set { _equipCostumeHead = value; } }
		public int EquipBody { get { return _equipBody; } set { _equipBody = value; } }
		public int EquipBody1 { get { return _equipBody1; } set { _equipBody1 = value; } }
		public int EquipBody2 { get { return _equipBody2; } set { _equipBody2 = value; } }
		public int EquipBody3 { get { return _equipBody3; } set { _equipBody3 = value; } }
		public int EquipCostumeBody { get { return _equipCostumeBody; } set { _equipCostumeBody = value; } }
		public int EquipLeg { get { return _equipLeg; } set { _equipLeg = value; } }
		public int EquipLeg1 { get { return _equipLeg1; } set { _equipLeg1 = value; } }
		public int EquipLeg2 { get { return _equipLeg2; } set { _equipLeg2 = value; } }
		public int EquipLeg3 { get { return _equipLeg3; } set { _equipLeg3 = value; } }
		public int EquipCostumeLeg { get { return _equipCostumeLeg; } set { _equipCostumeLeg = value; } }
		public int EquipAccessory1 { get { return _equipAccessory1; } set { _equipAccessory1 = value; } }
		public int EquipAccessory2 { get { return _equipAccessory2; } set { _equipAccessory2 = value; } }
		public int EquipCostumeAccessory1 { get { return _equipCostumeAccessory1; } set { _equipCostumeAccessory1 = value; } }
		public int EquipCostumeAccessory2 { get { return _equipCostumeAccessory2; } set { _equipCostumeAccessory2 = value; } }
		public int EquipSupport1 { get { return _equipSupport1; } set { _equipSupport1 = value; } }
		public int EquipSupport2 { get { return _equipSupport2; } set { _equipSupport2 = value; } }
		public int EquipSupport3 { get { return _equipSupport3; } set { _equipSupport3 = value; } }
		public int EquipSupport4 { get { return _equipSupport4; } set { _equipSupport4 = value; } }
		public int EquipSupport5 { get { return _equipSupport5; } set { _equipSupport5 = value; } }
		public int EquipSupport6 { get { return _equipSupport6; } set { _equipSupport6 = value; } }
		public int EquipSupport7 { get { return _equipSupport7; } set { _equipSupport7 = value; } }
		public int EquipSupport8 { get { return _equipSupport8; } set { _equipSupport8 = value; } }
		public int EquipSupport9 { get { return _equipSupport9; } set { _equipSupport9 = value; } }
		public int EquipSupport10 { get { return _equipSupport10; } set { _equipSupport10 = value; } }
		public int EquipSupport11 { get { return _equipSupport11; } set { _equipSupport11 = value; } }
		public int EquipSupport12 { get { return _equipSupport12; } set { _equipSupport12 = value; } }
		public int ShowToggleableEquipment { get { return _showToggleableEquipment; } set { _showToggleableEquipment = value; } }
		public string RoomToken { get { return _roomToken; } set { _roomToken = value; } }
		public bool IsSelectableInPvp { get { return _isSelectableInPvp; } set { _isSelectableInPvp = value; } }
		public int StateId { get { return _stateId; } set { _stateId = value; } }
		public bool IsFirst { get { return _isFirst; } set { _isFirst = value; } }
		public int ExpiredAt { get { return _expiredAt; } set { _expiredAt = value; } }
		public int TotalPower { get { return _totalPower; } set { _totalPower = value; } }
		public int Potential { get { return _potential; } set { _potential = value; } }
		public int RemainingHelpquestPointCount { get { return _remainingHelpquestPointCount; } set { _remainingHelpquestPointCount = value; } }
		public int RemainingHelpquestRoomCount { get { return _remainingHelpquestRoomCount; } set { _remainingHelpquestRoomCount = value; } }
		public int RemainingDayOfTheWeekQuestRoomCount { get { return _remainingDayOfTheWeekQuestRoomCount; } set { _remainingDayOfTheWeekQuestRoomCount = value; } }
		/// <summary>
		/// Assigning a list stores the reference, so later changes the caller makes to that list
		/// show through this property.
		/// </summary>
		public List<int?> SwitchableJobCodes { get { return _switchableJobCodes; } set { _switchableJobCodes = value; } }

		/// <summary>
		/// Resolves JobCategory from JobCode through onFindJobCategory. If the delegate is not yet
		/// assigned, it logs a warning and leaves JobCategory as it was, which is null on a fresh
		/// instance. After Create, for example, assign the delegate first and then call this.
		/// </summary>
		public void FindJobCategory()
		{
			// The null check avoids invoking an unassigned delegate, which would throw
			// NullReferenceException.
			if (onFindJobCategory != null)
			{
				// JobCode is cast straight to JOB with no range check, so a code that names no JOB
				// member still reaches the delegate, and the delegate decides the result.
				JobCategory = onFindJobCategory((JOB)JobCode);
			}
			else
			{
				// Nothing is thrown, so the log line and an unchanged JobCategory are the only
				// signs that the lookup did not run.
				Debug.LogWarning("onFindJobCategory not set yet");
			}
		}

		/// <summary>
		/// Shallow copy through MemberwiseClone. Value fields are duplicated and strings, being
		/// immutable, behave as copies. SwitchableJobCodes and onFindJobCategory still refer to the
		/// same objects, so adding to the copy's job-code list changes the original's too.
		/// </summary>
		public object Clone()
		{
			// MemberwiseClone is protected on object, which is why the public Clone wraps it.
			// Callers must cast the returned object back to CharacterInfo.
			return this.MemberwiseClone();
		}

		/// <summary>
		/// This method iterates over all equipped items except costumes and returns their ids.
		/// </summary>
		public IEnumerable<int> GetEquipmentItems()
		{
			// Yields 34 ids lazily, reading each property only when the caller reaches it, so
			// edits made during enumeration show up in later values. The order is right weapon
			// slots, left weapon slots, head, body, leg, the two accessories, then supports 1 to
			// 12. Empty slots come through as 0, so callers counting items must skip zeros.
			yield return EquipWeaponRight;
			yield return EquipWeaponRight1;
			yield return EquipWeaponRight2;
			yield return EquipWeaponRight3;
			yield return EquipWeaponLeft;
			yield return EquipWeaponLeft1;
			yield return EquipWeaponLeft2;
			yield return EquipWeaponLeft3;
			yield return EquipHead;
			yield return EquipHead1;
			yield return EquipHead2;
			yield return EquipHead3;
			yield return EquipBody;
			yield return EquipBody1;
			yield return EquipBody2;
			yield return EquipBody3;
			yield return EquipLeg;
			yield return EquipLeg1;
			yield return EquipLeg2;
			yield return EquipLeg3;
			yield return EquipAccessory1;
			yield return EquipAccessory2;
			yield return EquipSupport1;
			yield return EquipSupport2;
			yield return EquipSupport3;
			yield return EquipSupport4;
			yield return EquipSupport5;
			yield return EquipSupport6;
			yield return EquipSupport7;
			yield return EquipSupport8;
			yield return EquipSupport9;
			yield return EquipSupport10;
			yield return EquipSupport11;
			yield return EquipSupport12;
		}

		/// <summary>
		/// Writes one id into the slot behind pos. The cases mirror GetEquipmentItem, so a position
		/// added to one switch must be added to the other. A position with no case is ignored
		/// without error, and passing 0 stores 0, which the rest of the class reads as an empty
		/// slot.
		/// </summary>
		public void SetEquipmentItem(EQUIPPED_POSITION pos, int id)
		{
			// Costume slots have no position here; they change only through their EquipCostume
			// properties.
			switch (pos)
			{
			// Each case writes one field through its property; no other state, such as JobCategory
			// or a costume slot, changes.
			case EQUIPPED_POSITION.WEAPON_RIGHT:
				EquipWeaponRight = id;
				break;
			case EQUIPPED_POSITION.WEAPON_RIGHT_1:
				EquipWeaponRight1 = id;
				break;
			case EQUIPPED_POSITION.WEAPON_RIGHT_2:
				EquipWeaponRight2 = id;
				break;
			case EQUIPPED_POSITION.WEAPON_RIGHT_3:
				EquipWeaponRight3 = id;
				break;
			case EQUIPPED_POSITION.WEAPON_LEFT:
				EquipWeaponLeft = id;
				break;
			case EQUIPPED_POSITION.WEAPON_LEFT_1:
				EquipWeaponLeft1 = id;
				break;
			case EQUIPPED_POSITION.WEAPON_LEFT_2:
				EquipWeaponLeft2 = id;
				break;
			case EQUIPPED_POSITION.WEAPON_LEFT_3:
				EquipWeaponLeft3 = id;
				break;
			case EQUIPPED_POSITION.HEAD:
				EquipHead = id;
				break;
			case EQUIPPED_POSITION.HEAD_1:
				EquipHead1 = id;
				break;
			case EQUIPPED_POSITION.HEAD_2:
				EquipHead2 = id;
				break;
			case EQUIPPED_POSITION.HEAD_3:
				EquipHead3 = id;
				break;
			case EQUIPPED_POSITION.BODY:
				EquipBody = id;
				break;
			case EQUIPPED_POSITION.BODY_1:
				EquipBody1 = id;
				break;
			case EQUIPPED_POSITION.BODY_2:
				EquipBody2 = id;
				break;
			case EQUIPPED_POSITION.BODY_3:
				EquipBody3 = id;
				break;
			case EQUIPPED_POSITION.LEG:
				EquipLeg = id;
				break;
			case EQUIPPED_POSITION.LEG_1:
				EquipLeg1 = id;
				break;
			case EQUIPPED_POSITION.LEG_2:
				EquipLeg2 = id;
				break;
			case EQUIPPED_POSITION.LEG_3:
				EquipLeg3 = id;
				break;
			case EQUIPPED_POSITION.ACCESSORY_1:
				EquipAccessory1 = id;
				break;
			case EQUIPPED_POSITION.ACCESSORY_2:
				EquipAccessory2 = id;
				break;
			case EQUIPPED_POSITION.SUPPORT_1:
				EquipSupport1 = id;
				break;
			case EQUIPPED_POSITION.SUPPORT_2:
				EquipSupport2 = id;
				break;
			case EQUIPPED_POSITION.SUPPORT_3:
				EquipSupport3 = id;
				break;
			case EQUIPPED_POSITION.SUPPORT_4:
				EquipSupport4 = id;
				break;
			case EQUIPPED_POSITION.SUPPORT_5:
				EquipSupport5 = id;
				break;
			case EQUIPPED_POSITION.SUPPORT_6:
				EquipSupport6 = id;
				break;
			case EQUIPPED_POSITION.SUPPORT_7:
				EquipSupport7 = id;
				break;
			case EQUIPPED_POSITION.SUPPORT_8:
				EquipSupport8 = id;
				break;
			case EQUIPPED_POSITION.SUPPORT_9:
				EquipSupport9 = id;
				break;
			case EQUIPPED_POSITION.SUPPORT_10:
				EquipSupport10 = id;
				break;
			case EQUIPPED_POSITION.SUPPORT_11:
				EquipSupport11 = id;
				break;
			case EQUIPPED_POSITION.SUPPORT_12:
				EquipSupport12 = id;
				break;
			}
		}


		/// <summary>
		/// Reads the slot behind pos, covering the same 34 positions as SetEquipmentItem and the
		/// same slots GetEquipmentItems yields. For example, with EquipHead2 holding 5012, HEAD_2
		/// returns 5012.
		/// </summary>
		public int GetEquipmentItem(EQUIPPED_POSITION pos)
		{
			switch (pos)
			{
			case EQUIPPED_POSITION.WEAPON_RIGHT:
				return EquipWeaponRight;
			case EQUIPPED_POSITION.WEAPON_RIGHT_1:
				return EquipWeaponRight1;
			case EQUIPPED_POSITION.WEAPON_RIGHT_2:
				return EquipWeaponRight2;
			case EQUIPPED_POSITION.WEAPON_RIGHT_3:
				return EquipWeaponRight3;
			case EQUIPPED_POSITION.WEAPON_LEFT:
				return EquipWeaponLeft;
			case EQUIPPED_POSITION.WEAPON_LEFT_1:
				return EquipWeaponLeft1;
			case EQUIPPED_POSITION.WEAPON_LEFT_2:
				return EquipWeaponLeft2;
			case EQUIPPED_POSITION.WEAPON_LEFT_3:
				return EquipWeaponLeft3;
			case EQUIPPED_POSITION.HEAD:
				return EquipHead;
			case EQUIPPED_POSITION.HEAD_1:
				return EquipHead1;
			case EQUIPPED_POSITION.HEAD_2:
				return EquipHead2;
			case EQUIPPED_POSITION.HEAD_3:
				return EquipHead3;
			case EQUIPPED_POSITION.BODY:
				return EquipBody;
			case EQUIPPED_POSITION.BODY_1:
				return EquipBody1;
			case EQUIPPED_POSITION.BODY_2:
				return EquipBody2;
			case EQUIPPED_POSITION.BODY_3:
				return EquipBody3;
			case EQUIPPED_POSITION.LEG:
				return EquipLeg;
			case EQUIPPED_POSITION.LEG_1:
				return EquipLeg1;
			case EQUIPPED_POSITION.LEG_2:
				return EquipLeg2;
			case EQUIPPED_POSITION.LEG_3:
				return EquipLeg3;
			case EQUIPPED_POSITION.ACCESSORY_1:
				return EquipAccessory1;
			case EQUIPPED_POSITION.ACCESSORY_2:
				return EquipAccessory2;
			case EQUIPPED_POSITION.SUPPORT_1:
				return EquipSupport1;
			case EQUIPPED_POSITION.SUPPORT_2:
				return EquipSupport2;
			case EQUIPPED_POSITION.SUPPORT_3:
				return EquipSupport3;
			case EQUIPPED_POSITION.SUPPORT_4:
				return EquipSupport4;
			case EQUIPPED_POSITION.SUPPORT_5:
				return EquipSupport5;
			case EQUIPPED_POSITION.SUPPORT_6:
				return EquipSupport6;
			case EQUIPPED_POSITION.SUPPORT_7:
				return EquipSupport7;
			case EQUIPPED_POSITION.SUPPORT_8:
				return EquipSupport8;
			case EQUIPPED_POSITION.SUPPORT_9:
				return EquipSupport9;
			case EQUIPPED_POSITION.SUPPORT_10:
				return EquipSupport10;
			case EQUIPPED_POSITION.SUPPORT_11:
				return EquipSupport11;
			case EQUIPPED_POSITION.SUPPORT_12:
				return EquipSupport12;
			}
			// Any position without a case falls through to 0, the same value as an empty slot, so
			// an unsupported position looks empty to the caller. FindEquippedPosition depends on
			// this when it walks every enum member.
			return 0;
		}

		/// <summary>
		/// Linear check of 41 slots: the 34 that GetEquipmentItem covers plus the seven costume
		/// slots. It returns on the first match, so duplicates make no difference. Passing 0
		/// returns true as soon as any checked slot holds 0, because 0 is not excluded here as it
		/// is in FindEquippedPosition.
		/// </summary>
		public bool IsEquipedItem(int itemid)
		{
			if (EquipWeaponLeft == itemid) return true;
			if (EquipWeaponLeft1 == itemid) return true;
			if (EquipWeaponLeft2 == itemid) return true;
			if (EquipWeaponLeft3 == itemid) return true;
			// Costume slots are checked next to their part, so a costume id counts as equipped
			// here even though GetEquipmentItems and FindEquippedPosition never report it.
			if (EquipCostumeWeaponLeft == itemid) return true;
			if (EquipWeaponRight == itemid) return true;
			if (EquipWeaponRight1 == itemid) return true;
			if (EquipWeaponRight2 == itemid) return true;
			if (EquipWeaponRight3 == itemid) return true;
			if (EquipCostumeWeaponRight == itemid) return true;
			if (EquipHead == itemid) return true;
			if (EquipHead1 == itemid) return true;
			if (EquipHead2 == itemid) return true;
			if (EquipHead3 == itemid) return true;
			if (EquipCostumeHead == itemid) return true;
			if (EquipBody == itemid) return true;
			if (EquipBody1 == itemid) return true;
			if (EquipBody2 == itemid) return true;
			if (EquipBody3 == itemid) return true;
			if (EquipCostumeBody == itemid) return true;
			if (EquipLeg == itemid) return true;
			if (EquipLeg1 == itemid) return true;
			if (EquipLeg2 == itemid) return true;
			if (EquipLeg3 == itemid) return true;
			if (EquipCostumeLeg == itemid) return true;
			if (EquipAccessory1 == itemid) return true;
			if (EquipAccessory2 == itemid) return true;
			if (EquipCostumeAccessory1 == itemid) return true;
			if (EquipCostumeAccessory2 == itemid) return true;
			if (EquipSupport1 == itemid) return true;
			if (EquipSupport2 == itemid) return true;
			if (EquipSupport3 == itemid) return true;
			if (EquipSupport4 == itemid) return true;
			if (EquipSupport5 == itemid) return true;
			if (EquipSupport6 == itemid) return true;
			if (EquipSupport7 == itemid) return true;
			if (EquipSupport8 == itemid) return true;
			if (EquipSupport9 == itemid) return true;
			if (EquipSupport10 == itemid) return true;
			if (EquipSupport11 == itemid) return true;
			if (EquipSupport12 == itemid) return true;
			// Reached only when none of the 41 slots holds itemid.
			return false;
		}

		/// <summary>
		/// Itemid が装備中であれば装備パスを返す
		/// </summary>
		/// <returns>The equipped position.</returns>
		/// <param name="itemid">Itemid.</param>
		public EQUIPPED_POSITION? FindEquippedPosition(int itemid)
		{
			// Empty slots and positions GetEquipmentItem does not handle both read as 0. Without
			// this guard, 0 would match one of them and return a position for an item that is not
			// there.
			if (itemid == 0) return null;
			// Enum.GetValues returns members sorted by their underlying values, so when the same
			// id sits in two slots the member with the lower value wins. Each step goes through
			// GetEquipmentItem's switch, so costume slots are never found here.
			foreach (EQUIPPED_POSITION pos in Enum.GetValues(typeof(EQUIPPED_POSITION)))
			{
				// Positions are compared by id only, so the first matching position is returned
				// without checking any other slot.
				if (itemid == GetEquipmentItem(pos)) return pos;
			}
			// No non-costume slot holds itemid; callers must handle null rather than expect a
			// default position.
			return null;
		}

		/// <summary>
		/// Gets the costume item.
		/// </summary>
		/// <returns>The costume item.</returns>
		/// <param name="pos">Position.</param>
		public int GetCostumeItem(EQUIPPED_POSITION pos)
		{
			// Only the base weapon, head, body and leg positions and the two accessory positions
			// map to a costume. Numbered positions such as HEAD_1 and all support positions return
			// 0, meaning no costume.
			switch (pos)
			{
			case EQUIPPED_POSITION.WEAPON_LEFT:
				return EquipCostumeWeaponLeft;
			case EQUIPPED_POSITION.WEAPON_RIGHT:
				return EquipCostumeWeaponRight;
			case EQUIPPED_POSITION.HEAD:
				return EquipCostumeHead;
			case EQUIPPED_POSITION.BODY:
				return EquipCostumeBody;
			case EQUIPPED_POSITION.LEG:
				return EquipCostumeLeg;
			case EQUIPPED_POSITION.ACCESSORY_1:
				return EquipCostumeAccessory1;
			case EQUIPPED_POSITION.ACCESSORY_2:
				return EquipCostumeAccessory2;
			}
			// Returning 0 here lets GetVisualItem fall back to the equipped item for positions
			// that have no costume slot.
			return (int)(0);
		}

		/// <summary>
		/// Gets the visual item.
		/// </summary>
		/// <returns>The visual item.</returns>
		/// <param name="pos">Position.</param>
		public int GetVisualItem(EQUIPPED_POSITION pos)
		{
			// Costume first, equipment second: a non-zero costume id hides whatever is equipped.
			// With EquipCostumeHead 0 and EquipHead 5012, HEAD gives 5012. Set EquipCostumeHead to
			// 7001 and HEAD gives 7001, while EquipHead keeps 5012.
			var id = GetCostumeItem(pos);
			// The test is only against 0, so any other costume id counts as set and wins.
			if (id != 0) return id;
			// For positions with no costume slot, such as SUPPORT_3, this is always the result. It
			// is 0 when the slot is empty or the position is unknown.
			return GetEquipmentItem(pos);
		}

		/// <summary>
		/// Produces JSON text whose keys are the ones Create reads, in the same order, so a changed
		/// or added field needs an entry in both methods. JobCategory and the delegate are not
		/// written. The switchable list becomes [3,null,7] for a list holding 3, null and 7, [] for
		/// an empty list, and null when the list itself is null.
		/// </summary>
		public override string ToString()
		{
			// A hand-built JSON object. Name and RoomToken are written as escaped JSON strings, so a
			// quote or backslash in them still gives output that parses. Nullable passive
			// skill values and list entries are written as the literal null.
			var parameters = new string[] {
				"\"id\":" + Id,
				"\"userId\":" + UserId,
				"\"slot\":" + Slot,
				"\"name\":" + new LitJson.JsonData(Name ?? "").ToJson(),
				"\"gender\":" + Gender,
				"\"hairstyle\":" + Hairstyle,
				"\"haircolor\":" + Haircolor,
				"\"face\":" + Face,
				"\"jobCode\":" + JobCode,
				"\"experience\":" + Experience,
				"\"gexp\":" + Gexp,
				"\"level\":" + Level,
				"\"maxHp\":" + MaxHp,
				"\"strength\":" + Strength,
				"\"mAttack\":" + MAttack,
				"\"vitality\":" + Vitality,
				"\"mDefence\":" + MDefence,
				"\"dexterity\":" + Dexterity,
				"\"agility\":" + Agility,
				"\"intelligence\":" + Intelligence,
				"\"skillPoint\":" + SkillPoint,
				"\"skillSlot1\":" + SkillSlot1,
				"\"skillSlot2\":" + SkillSlot2,
				"\"skillSlot3\":" + SkillSlot3,
				"\"skillSlot4\":" + SkillSlot4,
				"\"passiveSkillSlot1\":" + (PassiveSkillSlot1 != null ? PassiveSkillSlot1.ToString() : "null"),
				"\"passiveSkillSlot1Lv\":" + (PassiveSkillSlot1Lv != null ? PassiveSkillSlot1Lv.ToString() : "null"),
				"\"passiveSkillSlot2\":" + (PassiveSkillSlot2 != null ? PassiveSkillSlot2.ToString() : "null"),
				"\"passiveSkillSlot2Lv\":" + (PassiveSkillSlot2Lv != null ? PassiveSkillSlot2Lv.ToString() : "null"),
				"\"passiveSkillSlot3\":" + (PassiveSkillSlot3 != null ? PassiveSkillSlot3.ToString() : "null"),
				"\"passiveSkillSlot3Lv\":" + (PassiveSkillSlot3Lv != null ? PassiveSkillSlot3Lv.ToString() : "null"),
				"\"passiveSkillSlot4\":" + (PassiveSkillSlot4 != null ? PassiveSkillSlot4.ToString() : "null"),
				"\"passiveSkillSlot4Lv\":" + (PassiveSkillSlot4Lv != null ? PassiveSkillSlot4Lv.ToString() : "null"),
				"\"passiveSkillSlot5\":" + (PassiveSkillSlot5 != null ? PassiveSkillSlot5.ToString() : "null"),
				"\"passiveSkillSlot5Lv\":" + (PassiveSkillSlot5Lv != null ? PassiveSkillSlot5Lv.ToString() : "null"),
				"\"equipWeaponLeft\":" + EquipWeaponLeft,
				"\"equipWeaponLeft1\":" + EquipWeaponLeft1,
				"\"equipWeaponLeft2\":" + EquipWeaponLeft2,
				"\"equipWeaponLeft3\":" + EquipWeaponLeft3,
				"\"equipCostumeWeaponLeft\":" + EquipCostumeWeaponLeft,
				"\"equipWeaponRight\":" + EquipWeaponRight,
				"\"equipWeaponRight1\":" + EquipWeaponRight1,
				"\"equipWeaponRight2\":" + EquipWeaponRight2,
				"\"equipWeaponRight3\":" + EquipWeaponRight3,
				"\"equipCostumeWeaponRight\":" + EquipCostumeWeaponRight,
				"\"equipHead\":" + EquipHead,
				"\"equipHead1\":" + EquipHead1,
				"\"equipHead2\":" + EquipHead2,
				"\"equipHead3\":" + EquipHead3,
				"\"equipCostumeHead\":" + EquipCostumeHead,
				"\"equipBody\":" + EquipBody,
				"\"equipBody1\":" + EquipBody1,
				"\"equipBody2\":" + EquipBody2,
				"\"equipBody3\":" + EquipBody3,
				"\"equipCostumeBody\":" + EquipCostumeBody,
				"\"equipLeg\":" + EquipLeg,
				"\"equipLeg1\":" + EquipLeg1,
				"\"equipLeg2\":" + EquipLeg2,
				"\"equipLeg3\":" + EquipLeg3,
				"\"equipCostumeLeg\":" + EquipCostumeLeg,
				"\"equipAccessory1\":" + EquipAccessory1,
				"\"equipAccessory2\":" + EquipAccessory2,
				"\"equipCostumeAccessory1\":" + EquipCostumeAccessory1,
				"\"equipCostumeAccessory2\":" + EquipCostumeAccessory2,
				"\"equipSupport1\":" + EquipSupport1,
				"\"equipSupport2\":" + EquipSupport2,
				"\"equipSupport3\":" + EquipSupport3,
				"\"equipSupport4\":" + EquipSupport4,
				"\"equipSupport5\":" + EquipSupport5,
				"\"equipSupport6\":" + EquipSupport6,
				"\"equipSupport7\":" + EquipSupport7,
				"\"equipSupport8\":" + EquipSupport8,
				"\"equipSupport9\":" + EquipSupport9,
				"\"equipSupport10\":" + EquipSupport10,
				"\"equipSupport11\":" + EquipSupport11,
				"\"equipSupport12\":" + EquipSupport12,
				"\"showToggleableEquipment\":" + ShowToggleableEquipment,
				"\"roomToken\":" + new LitJson.JsonData(RoomToken ?? "").ToJson(),
				"\"isSelectableInPvp\":" + (IsSelectableInPvp ? "true" : "false"),
				"\"stateId\":" + StateId,
				"\"isFirst\":" + (IsFirst ? "true" : "false"),
				"\"expiredAt\":" + ExpiredAt,
				"\"totalPower\":" + TotalPower,
				"\"potential\":" + Potential,
				"\"remainingHelpquestPointCount\":" + RemainingHelpquestPointCount,
				"\"remainingHelpquestRoomCount\":" + RemainingHelpquestRoomCount,
				"\"remainingDayOfTheWeekQuestRoomCount\":" + RemainingDayOfTheWeekQuestRoomCount,
				 "\"switchableJobCodes\":" + (SwitchableJobCodes == null ? "null" : "[" + string.Join(",", SwitchableJobCodes.Select(i => (i == (int?)null) ? "null" : i.ToString()).ToArray()) + "]"),
			};
			// Each fragment already carries its key and value, so only commas between fragments
			// and the outer braces are added, with no extra whitespace.
			return "{" + string.Join(",", parameters) + "}";
		}

		/// <summary>
		/// Builds a character from parsed JSON, returning null for a null input. Every key is
		/// optional, and a missing key leaves the parameterless constructor's default. For example,
		/// JSON without isSelectableInPvp gives false here, although the main constructor would
		/// give true. JobCategory is not set; assign onFindJobCategory and call FindJobCategory
		/// afterwards.
		/// </summary>
		public static CharacterInfo Create(LitJson.JsonData jsonData)
		{
			if (jsonData == null) return null;
			// Starting from the parameterless constructor is what gives missing keys their 0, null
			// and false defaults.
			var state = new CharacterInfo();
			LitJson.JsonData id;
			if (jsonData.TryGetValue("id", out id))
			{
				// Every plain field follows this pattern: look up the key, convert with JsonData's
				// explicit cast, assign. Each present key must therefore hold a JSON value that
				// its cast accepts.
				state.Id = (int)id;
			}
			LitJson.JsonData userId;
			if (jsonData.TryGetValue("userId", out userId))
			{
				state.UserId = (int)userId;
			}
			LitJson.JsonData slot;
			if (jsonData.TryGetValue("slot", out slot))
			{
				state.Slot = (int)slot;
			}
			LitJson.JsonData name;
			if (jsonData.TryGetValue("name", out name))
			{
				// The name is stored without trimming or length checks; ToString escapes it again
				// when writing.
				state.Name = (string)name;
			}
			LitJson.JsonData gender;
			if (jsonData.TryGetValue("gender", out gender))
			{
				state.Gender = (int)gender;
			}
			LitJson.JsonData hairstyle;
			if (jsonData.TryGetValue("hairstyle", out hairstyle))
			{
				state.Hairstyle = (int)hairstyle;
			}
			LitJson.JsonData haircolor;
			if (jsonData.TryGetValue("haircolor", out haircolor))
			{
				state.Haircolor = (int)haircolor;
			}
			LitJson.JsonData face;
			if (jsonData.TryGetValue("face", out face))
			{
				state.Face = (int)face;
			}
			LitJson.JsonData jobCode;
			if (jsonData.TryGetValue("jobCode", out jobCode))
			{
				state.JobCode = (int)jobCode;
			}
			LitJson.JsonData experience;
			if (jsonData.TryGetValue("experience", out experience))
			{
				state.Experience = (int)experience;
			}
			LitJson.JsonData gexp;
			if (jsonData.TryGetValue("gexp", out gexp))
			{
				state.Gexp = (int)gexp;
			}
			LitJson.JsonData level;
			if (jsonData.TryGetValue("level", out level))
			{
				state.Level = (int)level;
			}
			LitJson.JsonData maxHp;
			if (jsonData.TryGetValue("maxHp", out maxHp))
			{
				state.MaxHp = (int)maxHp;
			}
			LitJson.JsonData strength;
			if (jsonData.TryGetValue("strength", out strength))
			{
				state.Strength = (int)strength;
			}
			LitJson.JsonData mAttack;
			if (jsonData.TryGetValue("mAttack", out mAttack))
			{
				state.MAttack = (int)mAttack;
			}
			LitJson.JsonData vitality;
			if (jsonData.TryGetValue("vitality", out vitality))
			{
				state.Vitality = (int)vitality;
			}
			LitJson.JsonData mDefence;
			if (jsonData.TryGetValue("mDefence", out mDefence))
			{
				state.MDefence = (int)mDefence;
			}
			LitJson.JsonData dexterity;
			if (jsonData.TryGetValue("dexterity", out dexterity))
			{
				state.Dexterity = (int)dexterity;
			}
			LitJson.JsonData agility;
			if (jsonData.TryGetValue("agility", out agility))
			{
				state.Agility = (int)agility;
			}
			LitJson.JsonData intelligence;
			if (jsonData.TryGetValue("intelligence", out intelligence))
			{
				state.Intelligence = (int)intelligence;
			}
			LitJson.JsonData skillPoint;
			if (jsonData.TryGetValue("skillPoint", out skillPoint))
			{
				state.SkillPoint = (int)skillPoint;
			}
			LitJson.JsonData skillSlot1;
			if (jsonData.TryGetValue("skillSlot1", out skillSlot1))
			{
				state.SkillSlot1 = (int)skillSlot1;
			}
			LitJson.JsonData skillSlot2;
			if (jsonData.TryGetValue("skillSlot2", out skillSlot2))
			{
				state.SkillSlot2 = (int)skillSlot2;
			}
			LitJson.JsonData skillSlot3;
			if (jsonData.TryGetValue("skillSlot3", out skillSlot3))
			{
				state.SkillSlot3 = (int)skillSlot3;
			}
			LitJson.JsonData skillSlot4;
			if (jsonData.TryGetValue("skillSlot4", out skillSlot4))
			{
				state.SkillSlot4 = (int)skillSlot4;
			}
			LitJson.JsonData passiveSkillSlot1;
			// Passive slots use nullable casts and assign null explicitly when the key is missing.
			// A missing passive key therefore gives null, never 0, which matches what ToString
			// writes for an empty passive slot.
			if (jsonData.TryGetValue("passiveSkillSlot1", out passiveSkillSlot1))
			{
				state.PassiveSkillSlot1 = (int?)passiveSkillSlot1;
			}
			else
			{
				// This is the value the field already holds on a new instance; it marks null as
				// the absent state for passive skills.
				state.PassiveSkillSlot1 = null;
			}
			LitJson.JsonData passiveSkillSlot1Lv;
			if (jsonData.TryGetValue("passiveSkillSlot1Lv", out passiveSkillSlot1Lv))
			{
				state.PassiveSkillSlot1Lv = (int?)passiveSkillSlot1Lv;
			}
			else
			{
				state.PassiveSkillSlot1Lv = null;
			}
			LitJson.JsonData passiveSkillSlot2;
			if (jsonData.TryGetValue("passiveSkillSlot2", out passiveSkillSlot2))
			{
				state.PassiveSkillSlot2 = (int?)passiveSkillSlot2;
			}
			else
			{
				state.PassiveSkillSlot2 = null;
			}
			LitJson.JsonData passiveSkillSlot2Lv;
			if (jsonData.TryGetValue("passiveSkillSlot2Lv", out passiveSkillSlot2Lv))
			{
				state.PassiveSkillSlot2Lv = (int?)passiveSkillSlot2Lv;
			}
			else
			{
				state.PassiveSkillSlot2Lv = null;
			}
			LitJson.JsonData passiveSkillSlot3;
			if (jsonData.TryGetValue("passiveSkillSlot3", out passiveSkillSlot3))
			{
				state.PassiveSkillSlot3 = (int?)passiveSkillSlot3;
			}
			else
			{
				state.PassiveSkillSlot3 = null;
			}
			LitJson.JsonData passiveSkillSlot3Lv;
			if (jsonData.TryGetValue("passiveSkillSlot3Lv", out passiveSkillSlot3Lv))
			{
				state.PassiveSkillSlot3Lv = (int?)passiveSkillSlot3Lv;
			}
			else
			{
				state.PassiveSkillSlot3Lv = null;
			}
			LitJson.JsonData passiveSkillSlot4;
			if (jsonData.TryGetValue("passiveSkillSlot4", out passiveSkillSlot4))
			{
				state.PassiveSkillSlot4 = (int?)passiveSkillSlot4;
			}
			else
			{
				state.PassiveSkillSlot4 = null;
			}
			LitJson.JsonData passiveSkillSlot4Lv;
			if (jsonData.TryGetValue("passiveSkillSlot4Lv", out passiveSkillSlot4Lv))
			{
				state.PassiveSkillSlot4Lv = (int?)passiveSkillSlot4Lv;
			}
			else
			{
				state.PassiveSkillSlot4Lv = null;
			}
			LitJson.JsonData passiveSkillSlot5;
			if (jsonData.TryGetValue("passiveSkillSlot5", out passiveSkillSlot5))
			{
				state.PassiveSkillSlot5 = (int?)passiveSkillSlot5;
			}
			else
			{
				state.PassiveSkillSlot5 = null;
			}
			LitJson.JsonData passiveSkillSlot5Lv;
			if (jsonData.TryGetValue("passiveSkillSlot5Lv", out passiveSkillSlot5Lv))
			{
				state.PassiveSkillSlot5Lv = (int?)passiveSkillSlot5Lv;
			}
			else
			{
				state.PassiveSkillSlot5Lv = null;
			}
			LitJson.JsonData equipWeaponLeft;
			if (jsonData.TryGetValue("equipWeaponLeft", out equipWeaponLeft))
			{
				state.EquipWeaponLeft = (int)equipWeaponLeft;
			}
			LitJson.JsonData equipWeaponLeft1;
			if (jsonData.TryGetValue("equipWeaponLeft1", out equipWeaponLeft1))
			{
				state.EquipWeaponLeft1 = (int)equipWeaponLeft1;
			}
			LitJson.JsonData equipWeaponLeft2;
			if (jsonData.TryGetValue("equipWeaponLeft2", out equipWeaponLeft2))
			{
				state.EquipWeaponLeft2 = (int)equipWeaponLeft2;
			}
			LitJson.JsonData equipWeaponLeft3;
			if (jsonData.TryGetValue("equipWeaponLeft3", out equipWeaponLeft3))
			{
				state.EquipWeaponLeft3 = (int)equipWeaponLeft3;
			}
			LitJson.JsonData equipCostumeWeaponLeft;
			if (jsonData.TryGetValue("equipCostumeWeaponLeft", out equipCostumeWeaponLeft))
			{
				state.EquipCostumeWeaponLeft = (int)equipCostumeWeaponLeft;
			}
			LitJson.JsonData equipWeaponRight;
			if (jsonData.TryGetValue("equipWeaponRight", out equipWeaponRight))
			{
				state.EquipWeaponRight = (int)equipWeaponRight;
			}
			LitJson.JsonData equipWeaponRight1;
			if (jsonData.TryGetValue("equipWeaponRight1", out equipWeaponRight1))
			{
				state.EquipWeaponRight1 = (int)equipWeaponRight1;
			}
			LitJson.JsonData equipWeaponRight2;
			if (jsonData.TryGetValue("equipWeaponRight2", out equipWeaponRight2))
			{
				state.EquipWeaponRight2 = (int)equipWeaponRight2;
			}
			LitJson.JsonData equipWeaponRight3;
			if (jsonData.TryGetValue("equipWeaponRight3", out equipWeaponRight3))
			{
				state.EquipWeaponRight3 = (int)equipWeaponRight3;
			}
			LitJson.JsonData equipCostumeWeaponRight;
			if (jsonData.TryGetValue("equipCostumeWeaponRight", out equipCostumeWeaponRight))
			{
				state.EquipCostumeWeaponRight = (int)equipCostumeWeaponRight;
			}
			LitJson.JsonData equipHead;
			if (jsonData.TryGetValue("equipHead", out equipHead))
			{
				state.EquipHead = (int)equipHead;
			}
			LitJson.JsonData equipHead1;
			if (jsonData.TryGetValue("equipHead1", out equipHead1))
			{
				state.EquipHead1 = (int)equipHead1;
			}
			LitJson.JsonData equipHead2;
			if (jsonData.TryGetValue("equipHead2", out equipHead2))
			{
				state.EquipHead2 = (int)equipHead2;
			}
			LitJson.JsonData equipHead3;
			if (jsonData.TryGetValue("equipHead3", out equipHead3))
			{
				state.EquipHead3 = (int)equipHead3;
			}
			LitJson.JsonData equipCostumeHead;
			if (jsonData.TryGetValue("equipCostumeHead", out equipCostumeHead))
			{
				state.EquipCostumeHead = (int)equipCostumeHead;
			}
			LitJson.JsonData equipBody;
			if (jsonData.TryGetValue("equipBody", out equipBody))
			{
				state.EquipBody = (int)equipBody;
			}
			LitJson.JsonData equipBody1;
			if (jsonData.TryGetValue("equipBody1", out equipBody1))
			{
				state.EquipBody1 = (int)equipBody1;
			}
			LitJson.JsonData equipBody2;
			if (jsonData.TryGetValue("equipBody2", out equipBody2))
			{
				state.EquipBody2 = (int)equipBody2;
			}
			LitJson.JsonData equipBody3;
			if (jsonData.TryGetValue("equipBody3", out equipBody3))
			{
				state.EquipBody3 = (int)equipBody3;
			}
			LitJson.JsonData equipCostumeBody;
			if (jsonData.TryGetValue("equipCostumeBody", out equipCostumeBody))
			{
				state.EquipCostumeBody = (int)equipCostumeBody;
			}
			LitJson.JsonData equipLeg;
			if (jsonData.TryGetValue("equipLeg", out equipLeg))
			{
				state.EquipLeg = (int)equipLeg;
			}
			LitJson.JsonData equipLeg1;
			if (jsonData.TryGetValue("equipLeg1", out equipLeg1))
			{
				state.EquipLeg1 = (int)equipLeg1;
			}
			LitJson.JsonData equipLeg2;
			if (jsonData.TryGetValue("equipLeg2", out equipLeg2))
			{
				state.EquipLeg2 = (int)equipLeg2;
			}
			LitJson.JsonData equipLeg3;
			if (jsonData.TryGetValue("equipLeg3", out equipLeg3))
			{
				state.EquipLeg3 = (int)equipLeg3;
			}
			LitJson.JsonData equipCostumeLeg;
			if (jsonData.TryGetValue("equipCostumeLeg", out equipCostumeLeg))
			{
				state.EquipCostumeLeg = (int)equipCostumeLeg;
			}
			LitJson.JsonData equipAccessory1;
			if (jsonData.TryGetValue("equipAccessory1", out equipAccessory1))
			{
				state.EquipAccessory1 = (int)equipAccessory1;
			}
			LitJson.JsonData equipAccessory2;
			if (jsonData.TryGetValue("equipAccessory2", out equipAccessory2))
			{
				state.EquipAccessory2 = (int)equipAccessory2;
			}
			LitJson.JsonData equipCostumeAccessory1;
			if (jsonData.TryGetValue("equipCostumeAccessory1", out equipCostumeAccessory1))
			{
				state.EquipCostumeAccessory1 = (int)equipCostumeAccessory1;
			}
			LitJson.JsonData equipCostumeAccessory2;
			if (jsonData.TryGetValue("equipCostumeAccessory2", out equipCostumeAccessory2))
			{
				state.EquipCostumeAccessory2 = (int)equipCostumeAccessory2;
			}
			LitJson.JsonData equipSupport1;
			if (jsonData.TryGetValue("equipSupport1", out equipSupport1))
			{
				state.EquipSupport1 = (int)equipSupport1;
			}
			LitJson.JsonData equipSupport2;
			if (jsonData.TryGetValue("equipSupport2", out equipSupport2))
			{
				state.EquipSupport2 = (int)equipSupport2;
			}
			LitJson.JsonData equipSupport3;
			if (jsonData.TryGetValue("equipSupport3", out equipSupport3))
			{
				state.EquipSupport3 = (int)equipSupport3;
			}
			LitJson.JsonData equipSupport4;
			if (jsonData.TryGetValue("equipSupport4", out equipSupport4))
			{
				state.EquipSupport4 = (int)equipSupport4;
			}
			LitJson.JsonData equipSupport5;
			if (jsonData.TryGetValue("equipSupport5", out equipSupport5))
			{
				state.EquipSupport5 = (int)equipSupport5;
			}
			LitJson.JsonData equipSupport6;
			if (jsonData.TryGetValue("equipSupport6", out equipSupport6))
			{
				state.EquipSupport6 = (int)equipSupport6;
			}
			LitJson.JsonData equipSupport7;
			if (jsonData.TryGetValue("equipSupport7", out equipSupport7))
			{
				state.EquipSupport7 = (int)equipSupport7;
			}
			LitJson.JsonData equipSupport8;
			if (jsonData.TryGetValue("equipSupport8", out equipSupport8))
			{
				state.EquipSupport8 = (int)equipSupport8;
			}
			LitJson.JsonData equipSupport9;
			if (jsonData.TryGetValue("equipSupport9", out equipSupport9))
			{
				state.EquipSupport9 = (int)equipSupport9;
			}
			LitJson.JsonData equipSupport10;
			if (jsonData.TryGetValue("equipSupport10", out equipSupport10))
			{
				state.EquipSupport10 = (int)equipSupport10;
			}
			LitJson.JsonData equipSupport11;
			if (jsonData.TryGetValue("equipSupport11", out equipSupport11))
			{
				state.EquipSupport11 = (int)equipSupport11;
			}
			LitJson.JsonData equipSupport12;
			if (jsonData.TryGetValue("equipSupport12", out equipSupport12))
			{
				state.EquipSupport12 = (int)equipSupport12;
			}
			LitJson.JsonData showToggleableEquipment;
			if (jsonData.TryGetValue("showToggleableEquipment", out showToggleableEquipment))
			{
				state.ShowToggleableEquipment = (int)showToggleableEquipment;
			}
			LitJson.JsonData roomToken;
			if (jsonData.TryGetValue("roomToken", out roomToken))
			{
				// A token from the JSON replaces the null the parameterless constructor leaves.
				// Without the key it stays null, not the empty string the main constructor sets.
				state.RoomToken = (string)roomToken;
			}
			LitJson.JsonData isSelectableInPvp;
			if (jsonData.TryGetValue("isSelectableInPvp", out isSelectableInPvp))
			{
				// Without this key the flag stays false, so characters built from JSON are not
				// selectable in PvP unless the JSON says so.
				state.IsSelectableInPvp = (bool)isSelectableInPvp;
			}
			LitJson.JsonData stateId;
			if (jsonData.TryGetValue("stateId", out stateId))
			{
				state.StateId = (int)stateId;
			}
			LitJson.JsonData isFirst;
			if (jsonData.TryGetValue("isFirst", out isFirst))
			{
				state.IsFirst = (bool)isFirst;
			}
			LitJson.JsonData expiredAt;
			if (jsonData.TryGetValue("expiredAt", out expiredAt))
			{
				state.ExpiredAt = (int)expiredAt;
			}
			LitJson.JsonData totalPower;
			if (jsonData.TryGetValue("totalPower", out totalPower))
			{
				state.TotalPower = (int)totalPower;
			}
			LitJson.JsonData potential;
			if (jsonData.TryGetValue("potential", out potential))
			{
				state.Potential = (int)potential;
			}
			LitJson.JsonData remainingHelpquestPointCount;
			if (jsonData.TryGetValue("remainingHelpquestPointCount", out remainingHelpquestPointCount))
			{
				state.RemainingHelpquestPointCount = (int)remainingHelpquestPointCount;
			}
			LitJson.JsonData remainingHelpquestRoomCount;
			if (jsonData.TryGetValue("remainingHelpquestRoomCount", out remainingHelpquestRoomCount))
			{
				state.RemainingHelpquestRoomCount = (int)remainingHelpquestRoomCount;
			}
			LitJson.JsonData remainingDayOfTheWeekQuestRoomCount;
			if (jsonData.TryGetValue("remainingDayOfTheWeekQuestRoomCount", out remainingDayOfTheWeekQuestRoomCount))
			{
				state.RemainingDayOfTheWeekQuestRoomCount = (int)remainingDayOfTheWeekQuestRoomCount;
			}
			LitJson.JsonData switchableJobCodes;
			if (jsonData.TryGetValue("switchableJobCodes", out switchableJobCodes))
			{
				// The nested value is written back to JSON text and parsed again by JsonMapper
				// into a new List<int?>, so the list is not tied to the JsonData it came from.
				state.SwitchableJobCodes = LitJson.JsonMapper.ToObject<List<int?>>(switchableJobCodes.ToJson());
			}
			else
			{
				// A missing key gives a null list, not an empty one; code reading
				// SwitchableJobCodes must check for null, as ToString does.
				state.SwitchableJobCodes = null;
			}

			return state;
		}
		/// <summary>
		/// Maps a JSON array to characters by index with one Create call per element, keeping array
		/// order. A null input returns null rather than an empty list, while an empty array gives
		/// an empty list.
		/// </summary>
		public static List<CharacterInfo> CreateList(LitJson.JsonData jsonData)
		{
			if (jsonData == null) return null;
			var charaList = new List<CharacterInfo>();
			// Count and the indexer treat jsonData as an array, and the loop adds exactly one
			// entry per element.
			for (var i = 0; i < jsonData.Count; i++)
			{
				charaList.Add(CharacterInfo.Create(jsonData[i]));
			}
			// The list is created fresh on each call, so changing it does not affect jsonData or
			// any earlier result.
			return charaList;
		}
	}

}
