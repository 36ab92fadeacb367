/*
 * Carries one hit's amount and optional attribute, with damage capped at 24 bits so both can be
 * packed into one uint: the attribute in the top byte, the amount in the low 24 bits.
 */
using Solleren.Griffon.Network;
using System;

public class DamageInfo
{
	private const uint DamageMax = 0xFFFFFF;
	private uint _damage;


	public DamageInfo(DAMAGE_ATTRIBUTE_TYPE? attr, uint dmg)
	{
		Attribute = attr;
		Damage = dmg;
	}


	public DAMAGE_ATTRIBUTE_TYPE? Attribute { get; private set; }

	public uint Damage
	{
		get { return _damage; }
		set { _damage = Math.Min(value, DamageMax); }
	}


	public uint GetAttributedDamage()
	{
		if (!Attribute.HasValue)
		{
			return 0;
		}

		return MergeDamageAndAttribute(Attribute.Value, Damage);
	}

	public int GetSignedDamage()
	{
		if (!Attribute.HasValue)
		{
			return 0;
		}

		return (Attribute.Value.IsHealAttribute()) ? -(int)Damage : (int)Damage;
	}

	/// <summary>
	/// Heals are left alone; 1000 at rate 0.7 becomes 700, with fractions truncated.
	/// </summary>
	public void ReduceDamage(float rate)
	{
		if (GetSignedDamage() < 0)
		{
			return;
		}

		Damage = (uint)(Damage * rate);
	}


	/// <summary>
	/// E.g. attribute value 2 and damage 500 give 0x020001F4; larger damage is first cut to
	/// 0xFFFFFF.
	/// </summary>
	public static uint MergeDamageAndAttribute(DAMAGE_ATTRIBUTE_TYPE attribute, uint damage)
	{
		damage = Math.Min(damage, DamageMax);
		return ((uint)attribute << 24) | (damage & DamageMax);
	}
}
