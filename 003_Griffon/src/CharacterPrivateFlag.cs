/*
 * Holds a character's state flags as a small uint array, which can be handed in whole through the
 * constructor or UpdatePrivateFlag. Element 0 packs SystemFlag bits for the idle and move action
 * kinds, several booleans and a 5-bit transformation number; the remaining elements are general
 * parameters. The idle and move properties translate between ACTION_ID values and bit groups,
 * keeping one bit per group. The typed accessors read or write a bit, a byte or a 16-bit half of
 * one parameter. The flag and parameter setters raise isDirty only when the stored bits actually
 * change, so callers can tell when the array differs.
 */
using System;
using Solleren.Griffon.Network;

public class CharacterPrivateFlag
{
	/// <summary>
	/// Bit values for element 0; after the idle or move setter runs, exactly one bit of that group
	/// is set.
	/// </summary>
	[FlagsAttribute]
	public enum SystemFlag
	{
		None = 0x0000,
		IdleNormal = 0x0001,
		IdleFly = 0x0002,
		IdleFly2 = 0x0004,
		IdleChat = 0x0008,
		MoveNormal = 0x0010,
		MoveDash = 0x0020,
		MoveFly = 0x0040,
		MoveFlyDash = 0x0080,
		MoveChat = 0x0100,
		HateCantTarget = 0x0200,
		SpecialDeadAction = 0x0400,
		NowWriting = 0x0800,
		BushStart = 0x1000,
		BushEnd = 0x20000,
		PartDamageCollision = 0x20000,
	}

	/// <summary>
	/// First bit of the 5-bit transformation number inside element 0, so the number occupies bits
	/// 12 to 16.
	/// </summary>
	private const int BushStartBit = 12;
	public const int PrivateFlagParamMax = 4;
	private const int flagParamMax = PrivateFlagParamMax;
	/// <summary>
	/// Default element 0: idle normal plus move normal, i.e. 0x0011.
	/// </summary>
	public const uint InitalSystemFlag = (uint)(SystemFlag.IdleNormal | SystemFlag.MoveNormal);

	public uint[] flagParams { get; private set; }

	/// <summary>
	/// A non-null array is adopted by reference, not copied, so later writes land in the caller's
	/// array; null gives the default four elements.
	/// </summary>
	public CharacterPrivateFlag(uint[] _flags)
	{
		if (_flags != null)
		{
			UpdatePrivateFlag(_flags);
		}
		else
		{
			flagParams = new uint[flagParamMax]
			{
				InitalSystemFlag,
				0,
				0,
				0
			};
		}
	}

	/// <summary>
	/// Replaces the whole array without touching isDirty.
	/// </summary>
	public void UpdatePrivateFlag(uint[] _flags)
	{
		flagParams = _flags;
	}

	public bool isDirty { get; set; }

	private SystemFlag systemFlag
	{
		get
		{
			return (SystemFlag)flagParams[0];
		}
		set
		{
			flagParams[0] = (uint)value;
		}
	}

	// 指定フラグが有効か？
	private bool isActive(SystemFlag flag)
	{
		return (flag != SystemFlag.None);
	}

	/// <summary>
	/// Checked in a fixed order: if several idle bits are set, IdleFly wins, then IdleFly2, then
	/// IdleChat; none of them gives IDLE.
	/// </summary>
	public ACTION_ID idle
	{
		get
		{
			var flag = systemFlag;

			if (isActive(flag & SystemFlag.IdleFly))
			{
				return ACTION_ID.DASH_END;
			}

			if (isActive(flag & SystemFlag.IdleFly2))
			{
				return ACTION_ID.FLY;
			}

			if (isActive(flag & SystemFlag.IdleChat))
			{
				return ACTION_ID.CHAT_IDLE;
			}

			return ACTION_ID.IDLE;
		}

		// Any action other than the three special ones stores IdleNormal; the whole idle group is
		// cleared first, so only the new bit remains.
		set
		{
			SystemFlag wFlag = SystemFlag.None;

			if (value == ACTION_ID.DASH_END)
			{
				wFlag |= SystemFlag.IdleFly;
			}
			else if (value == ACTION_ID.FLY)
			{
				wFlag |= SystemFlag.IdleFly2;
			}
			else if (value == ACTION_ID.CHAT_IDLE)
			{
				wFlag |= SystemFlag.IdleChat;
			}
			else
			{
				wFlag |= SystemFlag.IdleNormal;
			}

			var baseFlags = systemFlag;

			systemFlag &= ~(SystemFlag.IdleNormal | SystemFlag.IdleFly | SystemFlag.IdleFly2 | SystemFlag.IdleChat);
			systemFlag |= wFlag;

			if (baseFlags != systemFlag)
			{
				isDirty = true;
			}
		}
	}

	/// <summary>
	/// Precedence is MoveDash, MoveFly, MoveFlyDash, then MoveChat; otherwise MOVE.
	/// </summary>
	public ACTION_ID move
	{
		get
		{
			var flag = systemFlag;

			if (isActive(flag & SystemFlag.MoveDash))
			{
				return ACTION_ID.DASH;
			}

			if (isActive(flag & SystemFlag.MoveFly))
			{
				return ACTION_ID.FLY_MOVE;
			}

			if (isActive(flag & SystemFlag.MoveFlyDash))
			{
				return ACTION_ID.FLY_DASH;
			}

			if (isActive(flag & SystemFlag.MoveChat))
			{
				return ACTION_ID.CHAT_MOVE;
			}

			return ACTION_ID.MOVE;
		}

		// Same scheme as idle: clear the five move bits, set one, and mark dirty only if the word
		// changed.
		set
		{
			SystemFlag wFlag = SystemFlag.None;

			if (value == ACTION_ID.DASH)
			{
				wFlag |= SystemFlag.MoveDash;
			}
			else if (value == ACTION_ID.FLY_MOVE)
			{
				wFlag |= SystemFlag.MoveFly;
			}
			else if (value == ACTION_ID.FLY_DASH)
			{
				wFlag |= SystemFlag.MoveFlyDash;
			}
			else if (value == ACTION_ID.CHAT_MOVE)
			{
				wFlag |= SystemFlag.MoveChat;
			}
			else
			{
				wFlag |= SystemFlag.MoveNormal;
			}

			var baseFlags = systemFlag;

			systemFlag &= (~(SystemFlag.MoveNormal | SystemFlag.MoveDash | SystemFlag.MoveFly | SystemFlag.MoveFlyDash | SystemFlag.MoveChat));
			systemFlag |= wFlag;

			if (baseFlags != systemFlag)
			{
				isDirty = true;
			}
		}
	}

	public bool cantHateTarget
	{
		get
		{
			return isActive(systemFlag & SystemFlag.HateCantTarget);
		}

		// Dirtiness is compared against the old bit before the new value is written.
		set
		{
			if (isActive(systemFlag & SystemFlag.HateCantTarget) != value)
			{
				isDirty = true;
			}

			if (value)
			{
				systemFlag |= SystemFlag.HateCantTarget;
			}
			else
			{
				systemFlag &= ~(SystemFlag.HateCantTarget);
			}
		}
	}

	public bool isSpecialDead
	{
		get
		{
			return isActive(systemFlag & SystemFlag.SpecialDeadAction);
		}

		set
		{
			if (isActive(systemFlag & SystemFlag.SpecialDeadAction) != value)
			{
				isDirty = true;
			}

			if (value)
			{
				systemFlag |= SystemFlag.SpecialDeadAction;
			}
			else
			{
				systemFlag &= ~(SystemFlag.SpecialDeadAction);
			}
		}
	}

	/// <summary>パーツダメージ判定をONにするか</summary>
	public bool IsEnableBreakPartsDamageCollision
	{
		get
		{
			return isActive(systemFlag & SystemFlag.BushEnd);
		}

		set
		{
			if (isActive(systemFlag & SystemFlag.BushEnd) != value)
			{
				isDirty = true;
			}

			if (value)
			{
				systemFlag |= SystemFlag.BushEnd;
			}
			else
			{
				systemFlag &= ~(SystemFlag.BushEnd);
			}
		}
	}

	/// <summary>そのキャラクターが入力中かどうか</summary>
	public bool IsNowWriting
	{
		get
		{
			return isActive(systemFlag & SystemFlag.NowWriting);
		}

		set
		{
			if (isActive(systemFlag & SystemFlag.NowWriting) != value)
			{
				isDirty = true;
			}

			if (value)
			{
				systemFlag |= SystemFlag.NowWriting;
			}
			else
			{
				systemFlag &= ~(SystemFlag.NowWriting);
			}
		}
	}

	/// <summary>
	/// With the default four elements, indices 0 to 2 map to flagParams[1] to flagParams[3].
	/// </summary>
	public void setPrivateFlag(int index, uint param)
	{
		// The public index is shifted by one past the system slot, so valid indices are
		// 0..Length-2; the check rejects anything higher.
		if (flagParams.Length - 2 < index)
		{
			Logger.Error("AI Private Param Index Over : " + index);
			return;
		}

		if (flagParams[index + 1] != param)
		{
			isDirty = true;
		}

		flagParams[index + 1] = param;
	}

	// 引数の「bitIndex」はflagParamsのbit数と違うので注意
	// setPrivateFlagForBit(0, 1, true) 等の限られたものにしか使わないことを想定しているが、汎用的に使える形にしています
	public void setPrivateFlagForBit(int flagIndex, int bitIndex, bool on)
	{
		// Example: flagIndex 0 and bitIndex 1 with on set 0x2 in flagParams[1]; with off they
		// clear that bit and leave the others alone.
		if (flagParams.Length - 2 < flagIndex)
		{
			Logger.Error("AI Private Param flagIndex Over : " + flagIndex);
			return;
		}

		if (32 <= bitIndex)
		{
			Logger.Error("AI Private Param byteIndex Over : " + bitIndex);
			return;
		}

		uint baseFlag = flagParams[flagIndex + 1];
		uint inverseFlag = ~((uint)1 << bitIndex);

		flagParams[flagIndex + 1] &= inverseFlag;
		flagParams[flagIndex + 1] |= (uint)(((on ? 1 : 0) << (bitIndex % 32)));
		if (flagParams[flagIndex + 1] != baseFlag)
		{
			isDirty = true;
		}
	}

	/// <summary>
	/// byteIndex 0 to 3 picks the bits from 8*byteIndex upward; e.g. byteIndex 2 with param -1
	/// stores 0x00FF0000.
	/// </summary>
	public void setPrivateFlagForSByte(int flagIndex, int byteIndex, sbyte param)
	{
		if (flagParams.Length - 2 < flagIndex)
		{
			Logger.Error("AI Private Param flagIndex Over : " + flagIndex);
			return;
		}

		if (PrivateFlagParamMax <= byteIndex)
		{
			Logger.Error("AI Private Param byteIndex Over : " + byteIndex);
			return;
		}

		uint baseFlag = flagParams[flagIndex + 1];
		// The byte is cleared first, then ORed in as an unsigned byte so other bytes stay intact.
		flagParams[flagIndex + 1] &= ~((uint)0xFF << ((8 * byteIndex) % 32));
		flagParams[flagIndex + 1] |= ((uint)(byte)param << ((8 * byteIndex) % 32));
		if (flagParams[flagIndex + 1] != baseFlag)
		{
			isDirty = true;
		}
	}

	/// <summary>
	/// shortIndex 0 is the low half and 1 the high half; e.g. shortIndex 1 with param -2 stores
	/// 0xFFFE0000.
	/// </summary>
	public void setPrivateFlagForShort(int flagIndex, int shortIndex, short param)
	{
		if (flagParams.Length - 2 < flagIndex)
		{
			Logger.Error("AI Private Param flagIndex Over : " + flagIndex);
			return;
		}

		if (2 <= shortIndex)
		{
			Logger.Error("AI Private Param shortIndex Over : " + shortIndex);
			return;
		}

		uint baseFlag = flagParams[flagIndex + 1];
		// Like the byte setter, this clears the half first, then ORs it in as an unsigned short.
		flagParams[flagIndex + 1] &= ~((uint)0xFFFF << ((16 * shortIndex) % 32));
		flagParams[flagIndex + 1] |= ((uint)(ushort)param << ((16 * shortIndex) % 32));
		if (flagParams[flagIndex + 1] != baseFlag)
		{
			isDirty = true;
		}
	}

	/// <summary>
	/// Out-of-range indices log an error and read as 0.
	/// </summary>
	public uint getPrivateFlag(int index)
	{
		if (flagParams.Length - 2 < index)
		{
			Logger.Error("AI Private Param Index Over : " + index);
			return 0;
		}

		return flagParams[index + 1];
	}

	public bool getPrivateFlagForBit(int flagIndex, int bitIndex)
	{
		if (flagParams.Length - 2 < flagIndex)
		{
			Logger.Error("AI Private Param flagIndex Over : " + flagIndex);
			return false;
		}

		if (32 <= bitIndex)
		{
			Logger.Error("AI Private Param byteIndex Over : " + bitIndex);
			return false;
		}

		uint flag = (uint)1 << bitIndex;

		return ((flagParams[flagIndex + 1] & flag) > 0) ? true : false;
	}

	public sbyte getPrivateFlagForSByte(int flagIndex, int byteIndex)
	{
		if (flagParams.Length - 2 < flagIndex)
		{
			Logger.Error("AI Private Param flagIndex Over : " + flagIndex);
			return 0;
		}

		if (PrivateFlagParamMax <= byteIndex)
		{
			Logger.Error("AI Private Param byteIndex Over : " + byteIndex);
			return 0;
		}

		uint workFlags = flagParams[flagIndex + 1];
		// The cast back to sbyte restores the sign, so a stored 0xFF reads as -1.
		return (sbyte)((workFlags >> ((8 * byteIndex) % 32)) & 0xFF);
	}

	public short getPrivateFlagForShort(int flagIndex, int shortIndex)
	{
		if (flagParams.Length - 2 < flagIndex)
		{
			Logger.Error("AI Private Param flagIndex Over : " + flagIndex);
			return 0;
		}

		if (2 <= shortIndex)
		{
			Logger.Error("AI Private Param shortIndex Over : " + shortIndex);
			return 0;
		}

		uint workFlags = flagParams[flagIndex + 1];
		// Likewise, the short cast turns a stored 0xFFFE back into -2.
		return (short)((workFlags >> ((16 * shortIndex) % 32)) & 0xFFFF);
	}

	/// <summary>
	/// Catch data lives in private indices 1 and 2, which are flagParams[2] and flagParams[3], so
	/// it shares those slots with anything written there through setPrivateFlag.
	/// </summary>
	public void setCatchData(uint objectID, uint conditionID)
	{
		setPrivateFlag(1, (uint)objectID);
		setPrivateFlag(2, (uint)conditionID);
	}

	public uint getCatchObjectID()
	{
		return getPrivateFlag(1);
	}

	public uint getCatchConditionID()
	{
		return getPrivateFlag(2);
	}

	public void clearCatchData()
	{
		setPrivateFlag(1, 0);
		setPrivateFlag(2, 0);
	}

	/// <summary>変身一覧での変身番号を入れる(1から)</summary>
	public void SetBushNumber(byte number)
	{
		uint temp = flagParams[0];

		// Only the low 5 bits of number are kept, so 0 to 31; e.g. 3 becomes 0x3000.
		uint work = ((uint)(number & 0x1F)) << BushStartBit;

		// The 64-bit mask truncates to 0xFFFE0FFF, clearing bits 12 to 16 before the new number is
		// ORed in.
		temp = (uint)(temp & 0xFFFFFFFFFFFE0FFFul);

		temp |= work;

		flagParams[0] = temp;
	}

	/// <summary>変身一覧で変身している番号を取得(1から)</summary>
	public byte GetBushNumber()
	{
		uint workFlags = flagParams[0];

		// 上の setBushNumber() と同じビットしか見ない
		workFlags = (workFlags >> BushStartBit) & 0x1F;
		return (byte)workFlags;
	}
}
