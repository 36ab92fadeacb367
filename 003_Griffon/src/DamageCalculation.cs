/*
 * Computes the damage values for battle hits and returns them as DamageInfo: physical and magical
 * damage, damage proportional to maximum HP, bonus damage against mob categories, and elemental
 * attribute damage. GetPhysicalDamage and GetMagicalDamage pick one of four formula paths by
 * whether attacker and defender are players or mobs. Each path multiplies a D term, a stabilising
 * coefficient clamped to 0.05–2, the skill's attack value and a random accuracy coefficient, then
 * applies the skill's bonus-target multiplier. A shared tail then applies creep reduction, general
 * damage reduction, coin-flip rounding of damage below 1, and guard break. The static
 * pvpDamageRate and battleRankSettings are set by UpdateDamageRate and read by the PvP paths and
 * by attribute damage, so UpdateDamageRate has to run for the current battle mode before those
 * calculations.
 */
using UnityEngine;
using System;
using Solleren.Griffon.Network;
using GriffonData;

/// <summary>
/// ダメージ計算
/// </summary>
public static class DamageCalculation
{
	/// <summary> 与ダメージ倍率（PvPで削りダメージを減らす用） </summary>
	static float pvpDamageRate = 0.25f;

	/// <summary> 戦功に依存するパラメータ (ギルドバトル用) </summary>
	static BattleRankSettingsInfo battleRankSettings = null;

	/// <summary> 属性の数 </summary>
	const int AttributeCount = 7;


	/// <summary> 与ダメージ倍率を更新 </summary>
	public static void UpdateDamageRate()
	{
		// Both values are reset before the colosseum early return, so a colosseum battle gets the
		// default 0.25 rate and no rank settings rather than values left over from an earlier
		// guild battle.
		pvpDamageRate = 0.25f;
		battleRankSettings = null;

		// In colosseum mode the rank settings table is never consulted, so battleRankSettings
		// stays null and the attribute cap in GetAttributeDamageInformation is skipped.
		if(GameMainObject.GetInstance().NowBattleMode == ROOM_TYPE.COLOSSEUM)
			return;

		// The rank is read from the local player's standby round model, not from either combatant,
		// so every PvP hit calculated afterwards uses the same rate and limits.
		uint limitRank = Griffon.Models.PvPStandbyRound.Myself.ParameterLimitRank;

		// When the table has no entry for this rank, battleRankSettings stays null and
		// pvpDamageRate keeps the 0.25 set above.
		battleRankSettings = BattleRankSettingsTableHelper.GetBattleRankSettingsInfo(limitRank);
		if(battleRankSettings != null)
		{
			pvpDamageRate = battleRankSettings.guildBattlePvpDamageRate;
		}
	}

	/// <summary> 物理攻撃によるダメージ計算 </summary>
	/// <param name="skill">発生しているスキル</param>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	public static DamageInfo GetPhysicalDamage(SKILL_ACTION_DATA skill, BattleData attacker, BattleData defender)
	{
		// Damage stays 0 when no attacker/defender flag pair matches below, for example when the
		// attacker is neither a player nor a mob; the tail still runs, and GetCorrectedDamage
		// turns that 0 into 0 or 1 at random.
		float damage = 0.0f;

		if(attacker.IsPlayer)
		{
			if(defender.IsPlayer)
			{
				damage = GetPhysicalDamagePvP(skill, attacker, defender);
			}
			else if(defender.IsMob)
			{
				damage = GetPhysicalDamagePvE(skill, attacker, defender);
			}
		}
		else if(attacker.IsMob)
		{
			if(defender.IsPlayer)
			{
				damage = GetPhysicalDamageEvP(skill, attacker, defender);
			}
			else if(defender.IsMob)
			{
				damage = GetPhysicalDamageEvE(skill, attacker, defender);
			}
		}


		// Guard break is checked before the reductions. While it is active, creep reduction is
		// skipped entirely and the corrected damage is scaled by the guard break parameter
		// instead.
		bool guardBreakValid = defender.ConditionCtrl.IsActive(ConditionAction.GUARD_BREAK);

		// クリーパーダメージ軽減
		if(!guardBreakValid) {
			float reduceRate;
			// The reduction condition's parameter applies to every attacker. The defender's
			// CreepDamageReduce is added only for creep attackers.
			reduceRate = defender.ConditionCtrl.GetBuffParameter(ConditionAction.CREEP_DAMAGE_REDUCE);
			if(attacker.IsCreep){
				reduceRate += defender.CreepDamageReduce;
			}
			// Clamp01 keeps the multiplier between 0 and 1. For example 0.3 from the condition
			// plus 0.9 from CreepDamageReduce gives 1.2, which clamps to 1, so damage becomes 0
			// and never goes negative.
			damage *= (1.0f - Mathf.Clamp01(reduceRate));
		}

		// DAMAGE_REDUCE is applied here and the float becomes an unsigned integer. Values below 1
		// become 0 or 1 with even odds.
		uint correctedDamage = GetCorrectedDamage(damage, attacker, defender);
		DAMAGE_ATTRIBUTE_TYPE damageAttribute = DAMAGE_ATTRIBUTE_TYPE.PHYSICAL;

		if(guardBreakValid)
		{
			float ignoreDefDamageRate = defender.ConditionCtrl.GetBuffParameter(ConditionAction.GUARD_BREAK);
			// The already-rounded integer is scaled by the guard break parameter and truncated.
			// For example 40 with a parameter of 1.5 gives 60, and a parameter of 0 gives 0.
			correctedDamage = (uint)((float)correctedDamage * ignoreDefDamageRate);
			damageAttribute = DAMAGE_ATTRIBUTE_TYPE.GUARD_BREAK_PHYSICAL;
		}

		return new DamageInfo(damageAttribute, correctedDamage);
	}

	/// <summary> 物理攻撃によるダメージ計算(PvP) </summary>
	/// <param name="skill">発生しているスキル</param>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetPhysicalDamagePvP(SKILL_ACTION_DATA skill, BattleData attacker, BattleData defender)
	{
		float damage = 0.0f;
		float resolveDamage = 0.0f;

		// These casts throw InvalidCastException if an object flagged as a player is not a
		// PlayerBattleData. The dispatcher only calls this method when both IsPlayer flags are
		// true.
		PlayerBattleData actedPlayer = (PlayerBattleData)attacker;
		PlayerBattleData targetPlayer = (PlayerBattleData)defender;

		// With physical invalidity the base is 0. Every later step multiplies, so the result is
		// still 0, but the caller's GetCorrectedDamage can still turn it into 1 half of the time.
		if(IsPhysicalInvalidity(defender))
		{
			damage = 0;
		}
		else
		{
			float pvpPhysicalD = GetPvpPhysicalD(actedPlayer, targetPlayer);
			float pvpPhysicalSvFunc = GetPvpPhysicalSvFunc(actedPlayer, targetPlayer);
			float pvpPhysicalAttack = skill.PhysicalAttack;
			float pvpPhysicalAccuracyCoefficient = GetPvpPhysicalAccuracyCoefficient(actedPlayer, targetPlayer);

			// For example D 120, stabiliser 1.5, skill attack 1.2 and accuracy 0.9 give 194.4
			// before the job-category, bonus-target and PvP rate steps.
			damage = pvpPhysicalD * pvpPhysicalSvFunc * pvpPhysicalAttack * pvpPhysicalAccuracyCoefficient;
		}

		// JobCategory.Value requires both players to have a job category; reading Value from an
		// empty nullable throws InvalidOperationException.
		resolveDamage = GetPvpThreeWayDeadlockDamage(damage, attacker.JobCategory.Value, defender.JobCategory.Value);
		
		resolveDamage = GetExAttackDamage(skill, targetPlayer, resolveDamage);

		// The PvP rate is applied last, after the bonus-target multiplier. With the default 0.25,
		// 194.4 becomes 48.6.
		resolveDamage *= pvpDamageRate;

		return resolveDamage;
	}

	/// <summary> 物理攻撃によるダメージ計算(PvP):D項 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetPvpPhysicalD(PlayerBattleData attacker, PlayerBattleData defender)
	{
		// The defender's bias is a third of visible armour defence plus a third of vitality. For
		// example armour 60 and vitality 30 give 30.
		float defendBias = (defender.VisibleArmorDefence / 3.0f + defender.Vitality / 3.0f);
		// Half the difference between attacker Strength and that bias. Strength 100 against 30
		// gives 35.
		float attackBias = (attacker.Strength - defendBias) / 2;
		// The bias is limited to plus or minus the attacker's level, so at level 20 the 35 above
		// becomes 20. High stats move the D term by at most the level.
		attackBias = Mathf.Clamp(attackBias, -attacker.PlayerInformation.baseinfo.level, attacker.PlayerInformation.baseinfo.level);

		// Visible weapon attack 80 plus bias 20 gives 100. The floor at 0 keeps a strong defence
		// from making the final product negative.
		float result = attacker.GetVisibleWeaponAttack(defender) + attackBias;
		if(result < 0.0f) {
			result = 0.0f;
		}
		return result;
	}

	/// <summary> 物理攻撃によるダメージ計算(PvP):安定化処理 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetPvpPhysicalSvFunc(PlayerBattleData attacker, PlayerBattleData defender)
	{
		// Invisible weapon attack is scaled by 1/6 and armour by 1/9, and both are floored at 5,
		// which also keeps the divisor non-zero. Weapon 60 gives 10, armour 45 gives 5, ratio 2.
		float weaponAttack = attacker.GetInvisibleWeaponAttack(defender) / 6.0f;
		weaponAttack = Mathf.Max(weaponAttack, 5.0f);
		float armorDefence = defender.InvisibleArmorDefence / 9.0f;
		armorDefence = Mathf.Max(armorDefence, 5.0f);

		float damageCoefficient = weaponAttack / armorDefence;
		// The ratio is bounded to 0.05–2, so this coefficient can scale damage by at most a factor
		// of 40 from bottom to top.
		damageCoefficient = Mathf.Clamp(damageCoefficient, 0.05f, 2.0f);

		return damageCoefficient;
	}

	/// <summary> 物理攻撃によるダメージ計算(PvP):命中補正 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetPvpPhysicalAccuracyCoefficient(PlayerBattleData attacker, PlayerBattleData defender)
	{
		float attackAccuracy = attacker.Dexterity;
		float weaponAccuracy = attacker.GetVisibleWeaponAccuracy(defender);
		float invisibleAccuracy = attacker.GetInvisibleWeaponAccuracy(defender);

		// Accuracy is the mean of Dexterity, visible weapon accuracy and invisible weapon
		// accuracy. Evasion below is the mean of Agility and both armour evasion values.
		float accuracy = (attackAccuracy + weaponAccuracy + invisibleAccuracy) / 3.0f;

		float evasion = (defender.Agility + defender.VisibleArmorEvasion + defender.InvisibleArmorEvasion) / 3.0f;

		float rateCoefficient = accuracy / evasion;
		// For example accuracy 60 against evasion 80 gives 0.75, so damage is multiplied by a
		// random value between 0.75 and 1.
		float randomRate = GetRandomAccuracyCoefficientLimit(rateCoefficient);

		return randomRate;
	}

	/// <summary> 物理攻撃によるダメージ計算(PvE) </summary>
	/// <param name="skill">発生しているスキル</param>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetPhysicalDamagePvE(SKILL_ACTION_DATA skill, BattleData attacker, BattleData defender)
	{
		float damage = 0.0f;

		PlayerBattleData actedPlayer = (PlayerBattleData)attacker;
		MobBattleData targetMob = (MobBattleData)defender;

		// Same zero-base rule as the PvP path: the multiplicative steps keep it 0 until the
		// caller's coin-flip rounding.
		if(IsPhysicalInvalidity(defender))
		{
			damage = 0;
		}
		else
		{
			float pveNormDamageD = GetPvePhysicalD(actedPlayer, targetMob);
			float pveNormDamageSvFunc = GetPvePhysicalSvFunc(actedPlayer, targetMob);
			float normPhysicalAttack = skill.PhysicalAttack;
			float normAccuracyCoefficient = GetPvePhysicalAccuracyCoefficient(actedPlayer, targetMob);

			damage = pveNormDamageD * pveNormDamageSvFunc * normPhysicalAttack * normAccuracyCoefficient;
		}
		
		// Unlike the PvP path, there is no job-category step and no pvpDamageRate here. Only the
		// bonus-target multiplier follows the base product.
		damage = GetExAttackDamage(skill, defender, damage);

		return damage;
	}

	/// <summary> 物理攻撃によるダメージ計算(PvE):D項 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetPvePhysicalD(PlayerBattleData attacker, MobBattleData defender)
	{
		// A mob defender contributes its raw Vitality instead of the armour and vitality thirds
		// used against players. Strength 100 against vitality 60 gives a bias of 20 before the
		// level clamp.
		float attackBias = (attacker.Strength - defender.Vitality) / 2;
		attackBias = Mathf.Clamp(attackBias, -attacker.PlayerInformation.baseinfo.level, attacker.PlayerInformation.baseinfo.level);

		float result = attacker.GetVisibleWeaponAttack(defender) + attackBias;
		if(result < 0.0f) {
			result = 0.0f;
		}
		return result;
	}

	/// <summary> 物理攻撃によるダメージ計算(PvE):安定化処理 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetPvePhysicalSvFunc(PlayerBattleData attacker, MobBattleData defender)
	{
		float weaponAttack = attacker.GetInvisibleWeaponAttack(defender) / 6.0f;
		weaponAttack = Mathf.Max(weaponAttack, 5.0f);
		float enemyVitality = defender.Vitality;
		// Vitality is floored at 1 so the division below cannot be by zero. For example invisible
		// weapon 120 gives 20, and against vitality 40 the ratio is 0.5.
		enemyVitality = Mathf.Max(1.0f, enemyVitality);

		float damageCoefficient = weaponAttack / enemyVitality;
		damageCoefficient = Mathf.Clamp(damageCoefficient, 0.05f, 2.0f);

		return damageCoefficient;
	}

	/// <summary> 物理攻撃によるダメージ計算(PvE):命中補正 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetPvePhysicalAccuracyCoefficient(PlayerBattleData attacker, MobBattleData defender)
	{
		float attackAccuracy = attacker.Dexterity;
		float weaponAccuracy = attacker.GetVisibleWeaponAccuracy(defender);
		float invisibleAccuracy = attacker.GetInvisibleWeaponAccuracy(defender);

		float accuracy = (attackAccuracy + weaponAccuracy + invisibleAccuracy) / 3.0f;

		float enemyEvasion = defender.Agility;
		// Mob evasion is Agility alone, floored at 1 to keep the ratio finite. For example
		// accuracy 60 against Agility 30 gives 2, which the accuracy helper clamps to 1.2.
		enemyEvasion = Mathf.Max(1.0f, enemyEvasion);

		float rateCoefficient = accuracy / enemyEvasion;
		float randomRate = GetRandomAccuracyCoefficientLimit(rateCoefficient);

		return randomRate;
	}

	/// <summary> 物理攻撃によるダメージ計算(EvP) </summary>
	/// <param name="skill">発生しているスキル</param>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetPhysicalDamageEvP(SKILL_ACTION_DATA skill, BattleData attacker, BattleData defender)
	{
		float damage = 0.0f;

		MobBattleData actedMob = (MobBattleData)attacker;
		PlayerBattleData targetPlayer = (PlayerBattleData)defender;

		// Same zero-base rule as the other paths; only the bonus-target multiplier follows.
		if(IsPhysicalInvalidity(defender))
		{
			damage = 0;
		}
		else
		{
			float evpPhysicalD = GetEvpPhysicalD(actedMob, targetPlayer);
			float evpPhysicalSvFunc = GetEvpPhysicalSvFunc(actedMob, targetPlayer);
			float evpPhysicalAttack = skill.PhysicalAttack;
			float evpPhysicalAccuracyCoefficient = GetEvpPhysicalAccuracyCoefficient(actedMob, targetPlayer);
		
			damage = evpPhysicalD * evpPhysicalSvFunc * evpPhysicalAttack * evpPhysicalAccuracyCoefficient;
		}

		damage = GetExAttackDamage(skill, defender, damage);

		return damage;
	}

	/// <summary> 物理攻撃によるダメージ計算(EvP):D項 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetEvpPhysicalD(MobBattleData attacker, PlayerBattleData defender)
	{
		float defendBias = (defender.VisibleArmorDefence / 3.0f + defender.Vitality / 3.0f);
		float attackBias = (attacker.Strength - defendBias) / 2;
		// The clamp uses the defending player's level, because the mob attacker's level is not
		// read in this term.
		attackBias = Mathf.Clamp(attackBias, -defender.PlayerInformation.baseinfo.level, defender.PlayerInformation.baseinfo.level);

		// With no weapon, the mob's Strength is both the base and the source of the bias. For
		// example Strength 50 against a defender bias of 30 gives bias 10 and D 60.
		float result = attacker.Strength + attackBias;
		if(result < 0.0f) {
			result = 0.0f;
		}
		return result;
	}

	/// <summary> 物理攻撃によるダメージ計算(EvP):安定化処理 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetEvpPhysicalSvFunc(MobBattleData attacker, PlayerBattleData defender)
	{
		float armorDefence = defender.InvisibleArmorDefence / 9.0f;
		armorDefence = Mathf.Max(armorDefence, 5.0f);
		// Mob Strength is divided directly by armour/9, floored at 5, without the 1/6 weapon
		// scaling. Strength 40 against armour 90 gives 4, which clamps to 2.
		float damageCoefficient = attacker.Strength / armorDefence;
		damageCoefficient = Mathf.Clamp(damageCoefficient, 0.05f, 2.0f);
		return damageCoefficient;
	}

	/// <summary> 物理攻撃によるダメージ計算(EvP):命中補正 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetEvpPhysicalAccuracyCoefficient(MobBattleData attacker, PlayerBattleData defender)
	{
		float attackAccuracy = attacker.Dexterity;
		// Mob accuracy is Dexterity alone, compared with the player's three-part evasion mean.
		float evasion = (defender.Agility + defender.VisibleArmorEvasion + defender.InvisibleArmorEvasion) / 3.0f;

		float rateCoefficient = attackAccuracy / evasion;
		float randomRate = GetRandomAccuracyCoefficientLimit(rateCoefficient);

		return randomRate;
	}

	/// <summary> 物理攻撃によるダメージ計算(EvE) </summary>
	/// <param name="skill">発生しているスキル</param>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetPhysicalDamageEvE(SKILL_ACTION_DATA skill, BattleData attacker, BattleData defender)
	{
		float damage = 0.0f;

		MobBattleData actedMob = (MobBattleData)attacker;
		MobBattleData targetMob = (MobBattleData)defender;

		// Mob-versus-mob hits use the same zero-base rule, and only the bonus-target multiplier is
		// applied afterwards.
		if(IsPhysicalInvalidity(defender))
		{
			damage = 0;
		}
		else
		{
			float eveNormDamageD = GetEvePhysicalD(actedMob, targetMob);
			float eveNormDamageSvFunc = GetEvePhysicalSvFunc(actedMob, targetMob);
			float normPhysicalAttack = skill.PhysicalAttack;
			float normAccuracyCoefficient = GetEvePhysicalAccuracyCoefficient(actedMob, targetMob);

			damage = eveNormDamageD * eveNormDamageSvFunc * normPhysicalAttack * normAccuracyCoefficient;
		}

		damage = GetExAttackDamage(skill, defender, damage);

		return damage;
	}

	/// <summary> 物理攻撃によるダメージ計算(EvE):D項 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetEvePhysicalD(MobBattleData attacker, MobBattleData defender)
	{
		float attackBias = (attacker.Strength - defender.Vitality) / 2;
		// Both sides are mobs, so the bias is bounded by the defender's Level. Strength 80 against
		// vitality 20 gives 30, limited to 10 for a level 10 defender, so D is 90.
		attackBias = Mathf.Clamp(attackBias, -defender.Level, defender.Level);

		float result = attacker.Strength + attackBias;
		if(result < 0.0f) {
			result = 0.0f;
		}
		return result;
	}

	/// <summary> 物理攻撃によるダメージ計算(EvE):安定化処理 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetEvePhysicalSvFunc(MobBattleData attacker, MobBattleData defender)
	{
		float enemyVitality = defender.Vitality;
		enemyVitality = Mathf.Max(1.0f, enemyVitality);

		// The raw Strength to Vitality ratio, with vitality floored at 1. Strength 30 against
		// vitality 100 gives 0.3.
		float damageCoefficient = attacker.Strength / enemyVitality;
		damageCoefficient = Mathf.Clamp(damageCoefficient, 0.05f, 2.0f);

		return damageCoefficient;
	}

	/// <summary> 物理攻撃によるダメージ計算(EvE):命中補正 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetEvePhysicalAccuracyCoefficient(MobBattleData attacker, MobBattleData defender)
	{
		float attackAccuracy = attacker.Dexterity;

		float enemyEvasion = defender.Agility;
		enemyEvasion = Mathf.Max(1.0f, enemyEvasion);

		// Dexterity over floored Agility. Dexterity 10 against Agility 50 gives 0.2, the lowest
		// value the accuracy helper allows.
		float rateCoefficient = attackAccuracy / enemyEvasion;
		float randomRate = GetRandomAccuracyCoefficientLimit(rateCoefficient);

		return randomRate;
	}

	/// <summary> 魔法攻撃によるダメージ計算 </summary>
	/// <param name="skill">発生しているスキル</param>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	public static DamageInfo GetMagicalDamage(SKILL_ACTION_DATA skill, BattleData attacker, BattleData defender)
	{
		float damage = 0;

		if(attacker.IsPlayer)
		{
			if(defender.IsPlayer)
			{
				damage = GetMagicalDamagePvP(skill, attacker, defender);
			}
			else if(defender.IsMob)
			{
				damage = GetMagicalDamagePvE(skill, attacker, defender);
			}
		}
		else if(attacker.IsMob)
		{
			if(defender.IsPlayer)
			{
				damage = GetMagicalDamageEvP(skill, attacker, defender);
			}
			else if(defender.IsMob)
			{
				damage = GetMagicalDamageEvE(skill, attacker, defender);
			}
		}


		// Magic uses its own guard break condition, separate from the physical one, so one can be
		// active without the other.
		bool guardBreakValid = defender.ConditionCtrl.IsActive(ConditionAction.GUARD_BREAK_MAGICAL);

		// クリーパーダメージ軽減
		if(!guardBreakValid) {
			float reduceRate;
			// The magic-specific reduction condition replaces the physical one. The creep addition
			// and the clamp to 0–1 are the same as in GetPhysicalDamage.
			reduceRate = defender.ConditionCtrl.GetBuffParameter(ConditionAction.CREEP_DAMAGE_REDUCE_MAGICAL);
			if(attacker.IsCreep){
				reduceRate += defender.CreepDamageReduce;
			}
			damage *= (1.0f - Mathf.Clamp01(reduceRate));
		}

		uint correctedDamage = GetCorrectedDamage(damage, attacker, defender);
		DAMAGE_ATTRIBUTE_TYPE damageAttribute = DAMAGE_ATTRIBUTE_TYPE.MAGICAL;

		if(guardBreakValid)
		{
			// The magical guard break parameter scales the rounded integer exactly as in the
			// physical tail.
			float ignoreDefDamageRate = defender.ConditionCtrl.GetBuffParameter(ConditionAction.GUARD_BREAK_MAGICAL);
			correctedDamage = (uint)((float)correctedDamage * ignoreDefDamageRate);
			damageAttribute = DAMAGE_ATTRIBUTE_TYPE.GUARD_BREAK_MAGICAL;
		}

		return new DamageInfo(damageAttribute, correctedDamage);
	}

	/// <summary> 魔法攻撃によるダメージ計算(PvP) </summary>
	/// <param name="skill">発生しているスキル</param>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetMagicalDamagePvP(SKILL_ACTION_DATA skill, BattleData attacker, BattleData defender)
	{
		float damage = 0.0f;
		float resolveDamage = 0.0f;

		PlayerBattleData actedPlayer = (PlayerBattleData)attacker;
		PlayerBattleData targetPlayer = (PlayerBattleData)defender;

		// Magical invalidity zeroes the base. The job-category, bonus-target and PvP rate steps
		// all multiply, so the result stays 0.
		if(IsMagicalInvalidity(defender))
		{
			damage = 0;
		}
		else
		{
			float pvpMagicD = GetPvpMagicD(actedPlayer, targetPlayer);
			float pvpMagicSvFunc = GetPvpMagicSvFunc(actedPlayer, targetPlayer);
			float pvpMagicAttack = skill.MagicAttack;
			float pvpMagicAccuracyCoefficient = GetPvpMagicAccuracyCoefficient(actedPlayer, targetPlayer);

			damage = pvpMagicD * pvpMagicSvFunc * pvpMagicAttack * pvpMagicAccuracyCoefficient;
		}

		resolveDamage = GetPvpThreeWayDeadlockDamage(damage, attacker.JobCategory.Value, defender.JobCategory.Value);

		resolveDamage = GetExAttackDamage(skill, targetPlayer, resolveDamage);

		resolveDamage *= pvpDamageRate;

		return resolveDamage;
	}

	/// <summary> 魔法攻撃によるダメージ計算(PvP):D項 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetPvpMagicD(PlayerBattleData attacker, PlayerBattleData defender)
	{
		// Mirrors the physical D term, with MagicAttack against a third of visible armour magic
		// defence plus a third of MagicDefense, halved and bounded by the attacker's level.
		float magicAttackBias = (attacker.MagicAttack - (defender.VisibleArmorMagicDefence / 3.0f + defender.MagicDefense / 3.0f)) / 2;
		magicAttackBias = Mathf.Clamp(magicAttackBias, -attacker.PlayerInformation.baseinfo.level, attacker.PlayerInformation.baseinfo.level);

		// Visible weapon magic attack plus the bias, floored at 0, becomes the magic D term.
		float result = attacker.GetVisibleWeaponMagicAttack(defender) + magicAttackBias;
		if(result < 0.0f) {
			result = 0.0f;
		}
		return result;
	}

	/// <summary> 魔法攻撃によるダメージ計算(PvP):安定化処理 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetPvpMagicSvFunc(PlayerBattleData attacker, PlayerBattleData defender)
	{
		float weaponAttack = attacker.GetInvisibleWeaponMagicAttack(defender) / 6.0f;
		weaponAttack = Mathf.Max(weaponAttack, 5.0f);
		// Armour magic defence is scaled by 1/9 and weapon magic attack by 1/6, both floored at 5,
		// as in the physical stabiliser.
		float armorDefence = defender.InvisibleArmorMagicDefence / 9.0f;
		armorDefence = Mathf.Max(armorDefence, 5.0f);

		float damageCoefficient = weaponAttack / armorDefence;
		damageCoefficient = Mathf.Clamp(damageCoefficient, 0.05f, 2.0f);

		return damageCoefficient;
	}

	/// <summary> 魔法攻撃によるダメージ計算(PvP):命中補正 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetPvpMagicAccuracyCoefficient(PlayerBattleData attacker, PlayerBattleData defender)
	{
		float attackAccuracy = attacker.Dexterity;
		float weaponAccuracy = attacker.GetVisibleWeaponAccuracy(defender);
		float invisibleAccuracy = attacker.GetInvisibleWeaponAccuracy(defender);

		// Magic accuracy reuses the physical accuracy and evasion stats (Dexterity, weapon
		// accuracy, Agility, armour evasion); no magic-specific hit stat is read.
		float accuracy = (attackAccuracy + weaponAccuracy + invisibleAccuracy) / 3.0f;

		float evasion = (defender.Agility + defender.VisibleArmorEvasion + defender.InvisibleArmorEvasion) / 3.0f;

		float rateCoefficient = accuracy / evasion;
		float randomRate = GetRandomAccuracyCoefficientLimit(rateCoefficient);

		return randomRate;
	}

	/// <summary> 魔法攻撃によるダメージ計算(PvE) </summary>
	/// <param name="skill">発生しているスキル</param>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetMagicalDamagePvE(SKILL_ACTION_DATA skill, BattleData attacker, BattleData defender)
	{
		float damage = 0.0f;

		PlayerBattleData actedPlayer = (PlayerBattleData)attacker;
		MobBattleData targetMob = (MobBattleData)defender;

		if(IsMagicalInvalidity(defender))
		{
			damage = 0;
		}
		else
		{
			float pveMagicD = GetPveMagicD(actedPlayer, targetMob);
			float pveMagicSvFunc = GetPveMagicSvFunc(actedPlayer, targetMob);
			float pveMagicAttack = skill.MagicAttack;
			float pveMagicAccuracyCoefficient = GetPveMagicAccuracyCoefficient(actedPlayer, targetMob);

			damage = pveMagicD * pveMagicSvFunc * pveMagicAttack * pveMagicAccuracyCoefficient;
		}

		damage = GetExAttackDamage(skill, defender, damage);

		return damage;
	}

	/// <summary> 魔法攻撃によるダメージ計算(PvE):D項 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetPveMagicD(PlayerBattleData attacker, MobBattleData defender)
	{
		// The mob's MagicDefense is used raw. MagicAttack 90 against 30 gives a bias of 30 before
		// the level clamp.
		float attackBias = (attacker.MagicAttack - defender.MagicDefense) / 2;
		attackBias = Mathf.Clamp(attackBias, -attacker.PlayerInformation.baseinfo.level, attacker.PlayerInformation.baseinfo.level);

		float result = attacker.GetVisibleWeaponMagicAttack(defender) + attackBias;
		if(result < 0.0f) {
			result = 0.0f;
		}
		return result;
	}

	/// <summary> 魔法攻撃によるダメージ計算(PvE):安定化処理 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetPveMagicSvFunc(PlayerBattleData attacker, MobBattleData defender)
	{
		float weaponAttack = attacker.GetInvisibleWeaponMagicAttack(defender) / 6.0f;
		weaponAttack = Mathf.Max(weaponAttack, 5.0f);
		float enemyMagicDef = defender.MagicDefense;
		// Mob magic defence is floored at 1 before dividing. Weapon magic attack 60 gives 10, and
		// against magic defence 20 the ratio is 0.5.
		enemyMagicDef = Mathf.Max(1.0f, enemyMagicDef);

		float damageCoefficient = weaponAttack / enemyMagicDef;
		damageCoefficient = Mathf.Clamp(damageCoefficient, 0.05f, 2.0f);

		return damageCoefficient;
	}

	/// <summary> 魔法攻撃によるダメージ計算(PvE):命中補正 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetPveMagicAccuracyCoefficient(PlayerBattleData attacker, MobBattleData defender)
	{
		float attackAccuracy = attacker.Dexterity;
		float weaponAccuracy = attacker.GetVisibleWeaponAccuracy(defender);
		float invisibleAccuracy = attacker.GetInvisibleWeaponAccuracy(defender);

		float accuracy = (attackAccuracy + weaponAccuracy + invisibleAccuracy) / 3.0f;

		float enemyEvasion = defender.Agility;
		// Mob evasion against magic is the mob's Agility floored at 1, as on the physical path.
		enemyEvasion = Mathf.Max(1.0f, enemyEvasion);

		float rateCoefficient = accuracy / enemyEvasion;
		float randomRate = GetRandomAccuracyCoefficientLimit(rateCoefficient);

		return randomRate;
	}

	/// <summary> 魔法攻撃によるダメージ計算(EvP) </summary>
	/// <param name="skill">発生しているスキル</param>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetMagicalDamageEvP(SKILL_ACTION_DATA skill, BattleData attacker, BattleData defender)
	{
		float damage = 0.0f;

		MobBattleData actedMob = (MobBattleData)attacker;
		PlayerBattleData targetPlayer = (PlayerBattleData)defender;

		if(IsMagicalInvalidity(defender))
		{
			damage = 0;
		}
		else
		{
			float evpMagicD = GetEvpMagicD(actedMob, targetPlayer);
			float evpMagicSvFunc = GetEvpMagicSvFunc(actedMob, targetPlayer);
			float evpMagicAttack = skill.MagicAttack;
			float evpMagicAccuracyCoefficient = GetEvpMagicAccuracyCoefficient(actedMob, targetPlayer);

			damage = evpMagicD * evpMagicSvFunc * evpMagicAttack * evpMagicAccuracyCoefficient;
		}

		// Mob-against-player magic damage gets only the bonus-target multiplier after the base
		// product; no PvP rate applies.
		damage = GetExAttackDamage(skill, defender, damage);

		return damage;
	}

	/// <summary> 魔法攻撃によるダメージ計算(EvP):D項 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetEvpMagicD(MobBattleData attacker, PlayerBattleData defender)
	{
		// As in the player-versus-player magic D term, a third of visible armour and a third of
		// magic defence are summed. For example armour 90 and magic defence 60 give 50.
		float magicDefValue = (defender.VisibleArmorMagicDefence / 3.0f + defender.MagicDefense / 3.0f);
		float magicAttackBias = (attacker.MagicAttack - magicDefValue) / 2;
		magicAttackBias = Mathf.Clamp(magicAttackBias, -defender.PlayerInformation.baseinfo.level, defender.PlayerInformation.baseinfo.level);

		// The mob's MagicAttack serves as both base and bias source. MagicAttack 70 with a defence
		// value of 50 gives bias 10 and D 80.
		float result = attacker.MagicAttack + magicAttackBias;
		if(result < 0.0f) {
			result = 0.0f;
		}
		return result;
	}

	/// <summary> 魔法攻撃によるダメージ計算(EvP):安定化処理 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetEvpMagicSvFunc(MobBattleData attacker, PlayerBattleData defender)
	{
		float armorDefence = defender.InvisibleArmorMagicDefence / 9.0f;
		armorDefence = Mathf.Max(armorDefence, 5.0f);
		// Mob MagicAttack is divided by the player's invisible armour magic defence/9, floored at
		// 5. MagicAttack 15 against armour 90 gives 1.5.
		float damageCoefficient = attacker.MagicAttack / armorDefence;
		damageCoefficient = Mathf.Clamp(damageCoefficient, 0.05f, 2.0f);
		return damageCoefficient;
	}

	/// <summary> 魔法攻撃によるダメージ計算(EvP):命中補正 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetEvpMagicAccuracyCoefficient(MobBattleData attacker, PlayerBattleData defender)
	{
		float attackAccuracy = attacker.Dexterity;
		// Player evasion is the same three-part mean used against physical attacks.
		float evasion = (defender.Agility + defender.VisibleArmorEvasion + defender.InvisibleArmorEvasion) / 3.0f;

		float rateCoefficient = attackAccuracy / evasion;
		float randomRate = GetRandomAccuracyCoefficientLimit(rateCoefficient);

		return randomRate;
	}

	/// <summary> 魔法攻撃によるダメージ計算(EvE) </summary>
	/// <param name="skill">発生しているスキル</param>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetMagicalDamageEvE(SKILL_ACTION_DATA skill, BattleData attacker, BattleData defender)
	{
		float damage = 0.0f;

		MobBattleData actedMob = (MobBattleData)attacker;
		MobBattleData targetMob = (MobBattleData)defender;

		if(IsMagicalInvalidity(defender))
		{
			damage = 0;
		}
		else
		{
			float eveMagicD = GetEveMagicD(actedMob, targetMob);
			float eveMagicSvFunc = GetEveMagicSvFunc(actedMob, targetMob);
			float eveMagicAttack = skill.MagicAttack;
			float eveMagicAccuracyCoefficient = GetEveMagicAccuracyCoefficient(actedMob, targetMob);

			damage = eveMagicD * eveMagicSvFunc * eveMagicAttack * eveMagicAccuracyCoefficient;
		}

		damage = GetExAttackDamage(skill, defender, damage);

		return damage;
	}

	/// <summary> 魔法攻撃によるダメージ計算(EvE):D項 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetEveMagicD(MobBattleData attacker, MobBattleData defender)
	{
		float attackBias = (attacker.MagicAttack - defender.MagicDefense) / 2;
		// The bias is bounded by the defending mob's Level, matching the physical mob-versus-mob D
		// term.
		attackBias = Mathf.Clamp(attackBias, -defender.Level, defender.Level);

		float result = attacker.MagicAttack + attackBias;
		if(result < 0.0f) {
			result = 0.0f;
		}
		return result;
	}

	/// <summary> 魔法攻撃によるダメージ計算(EvE):安定化処理 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetEveMagicSvFunc(MobBattleData attacker, MobBattleData defender)
	{
		float enemyMagicDef = defender.MagicDefense;
		enemyMagicDef = Mathf.Max(1.0f, enemyMagicDef);

		// The raw MagicAttack to MagicDefense ratio, with the divisor floored at 1 and the result
		// bounded to 0.05–2.
		float damageCoefficient = attacker.MagicAttack / enemyMagicDef;
		damageCoefficient = Mathf.Clamp(damageCoefficient, 0.05f, 2.0f);

		return damageCoefficient;
	}

	/// <summary> 魔法攻撃によるダメージ計算(EvE):命中補正 </summary>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">被攻撃者データ</param>
	/// <returns>ダメージ</returns>
	static float GetEveMagicAccuracyCoefficient(MobBattleData attacker, MobBattleData defender)
	{
		float attackAccuracy = attacker.Dexterity;

		float enemyEvasion = defender.Agility;
		enemyEvasion = Mathf.Max(1.0f, enemyEvasion);

		float rateCoefficient = attackAccuracy / enemyEvasion;
		float randomRate = GetRandomAccuracyCoefficientLimit(rateCoefficient);

		return randomRate;
	}

	/// <summary> スキルによる減算値算出 </summary>
	/// <param name="skill">スキル</param>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">防御者データ</param>
	/// <returns>ダメージ量</returns>
	public static DamageInfo GetHpRateDamage(SKILL_ACTION_DATA skill, BattleData attacker, BattleData defender)
	{
		float damage = 0;
		float rate = 0;

		// The HP-rate table is keyed by job for players, by mob type for mobs, and by neither for
		// any other defender.
		if(defender.IsPlayer)
		{
			PlayerBattleData targetPlayer = (PlayerBattleData)defender;
			rate = SkillActionTableHelper.GetHpRateAttack(skill, targetPlayer.Job, null);
		}
		else if(defender.IsMob)
		{
			rate = SkillActionTableHelper.GetHpRateAttack(skill, null, defender.mobData.mobType);
		}
		else
		{
			rate = SkillActionTableHelper.GetHpRateAttack(skill, null, null);
		}

		// The damage is a share of the defender's maximum HP. For example MaxHp 5000 with rate 0.1
		// gives 500.
		damage = defender.MaxHp * rate;

		// Only building attackers apply this multiplier: HpRateDamageReduce minus the skill-raised
		// reduction. For example 0.8 − 0.2 = 0.6 turns 500 into 300.
		if(attacker.IsBuilding) {
			float reduceValue = defender.HpRateDamageReduce;
			reduceValue -= defender.SkillRiseParam(ConditionAction.HP_RATE_DAMAGE_REDUCE);
			damage *= reduceValue;
		}

		// Any positive rate deals at least 1, even if the building multiplier brought the damage
		// to 0. A rate of 0 leaves it at 0.
		if(rate > float.Epsilon) {
			damage = Mathf.Max(1, damage);
		}

		// Truncated to an unsigned integer without GetCorrectedDamage, so DAMAGE_REDUCE, creep
		// reduction and guard break do not affect HP-rate damage.
		return new DamageInfo(DAMAGE_ATTRIBUTE_TYPE.HP_RATE_DAMAGE, (uint)damage);
	}

	/// <summary> 特効ダメージ算出 </summary>
	/// <param name="baseDamage">もとのダメージ量</param>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">防御者データ</param>
	/// <returns>ダメージ量</returns>
	public static DamageInfo GetExAttackMobDamage(int baseDamage, BattleData attacker, BattleData defender)
	{
		float damage = 0.0f;

		//以下のすべてを満たす場合、特効が発生する
		// ・プレイヤーが攻撃者であること
		// ・被攻撃者がモブ、移動発射物、環境オブジェクトのいずれかであること
		// ・対象のモブ、移動発射物、環境オブジェクトが、特効対象のmobType、fieldObjectTypeのいずれかであること
		if(		attacker.IsPlayer
			&& defender.IsMob
			&& defender.mobData != null
			&& MobTableHelper.IsExistExAttackMobCategory(defender.mobData))
		{
			// The mob's bonus category is converted to an int so it can select the matching prefix
			// value on the attacker.
			int defenderSpecialEffectMobCategory = (int)defender.mobData.exAttackMobCategory.Value;
	
			PlayerBattleData attackerPlayer = (PlayerBattleData)attacker;
			//相手の特効属性に応じて増加する値を決定する
			float prefixSpecialEffectMobCategory
				= attackerPlayer.GetAllPrefixValue(PREFIX_GROUP.MOB_EXATTACK_DAMAGE_PLUS
					, defenderSpecialEffectMobCategory);
	
			// GetAttributeCoefficient with zero resistance gives prefix/10 limited to 0–2. A
			// prefix of 5 on base 200 gives 100. Only this extra amount is returned, not base plus
			// extra.
			damage = baseDamage * GetAttributeCoefficient(prefixSpecialEffectMobCategory, 0);
		}

		// When any condition above fails, the result is an EX_ATTACK_MOB entry of 0.
		return new DamageInfo(DAMAGE_ATTRIBUTE_TYPE.EX_ATTACK_MOB, (uint)damage);
	}

	/// <summary> ダメージ量の補正 </summary>
	/// <param name="totalDamage">ダメージ量</param>
	/// <param name="attacker">攻撃者データ</param>
	/// <param name="defender">防御者データ</param>
	/// <returns>補正後のダメージ量</returns>
	static uint GetCorrectedDamage(float totalDamage, BattleData attacker, BattleData defender)
	{
		// A DAMAGE_REDUCE parameter of 0.2 keeps 80% of the damage. The factor is not clamped
		// here, so a parameter above 1 makes the product negative, which then takes the below-1
		// branch.
		float reduce = (  1.0f - defender.ConditionCtrl.GetBuffParameter(ConditionAction.DAMAGE_REDUCE)  );
		totalDamage *= reduce;

		if(totalDamage < 1.0f)
		{
			// Random.Range with int arguments excludes the upper bound, giving 0–99, so values
			// below 1 (including exact 0) become 1 or 0 with equal odds.
			if(UnityEngine.Random.Range(0, 100) < 50) {
				totalDamage = 1.0f;
			} else {
				totalDamage = 0.0f;
			}
		}
		
		// The float is truncated, so 48.6 becomes 48.
		return (uint)totalDamage;
	}

	/// <summary> ダメージ表示用値から属性を取得 </summary>
	/// <param name="damageData">ダメージ表示用値</param>
	/// <returns>属性</returns>
	public static DAMAGE_ATTRIBUTE_TYPE GetAttribute(uint damageData)
	{
		// The top 8 bits of the packed display value hold the attribute. For example 0x03000064
		// yields attribute value 3.
		return (DAMAGE_ATTRIBUTE_TYPE)(int)((damageData & 0xff000000) >> 24);
	}

	/// <summary> 回復属性判定 </summary>
	/// <param name="attribute">対象属性</param>
	public static bool IsHealAttribute(this DAMAGE_ATTRIBUTE_TYPE attribute)
	{
		// Only the two heal attributes count as healing; every other attribute, including
		// elemental and guard-break ones, returns false.
		switch(attribute)
		{
		case DAMAGE_ATTRIBUTE_TYPE.PHYSICAL_HEAL:
		case DAMAGE_ATTRIBUTE_TYPE.MAGICAL_HEAL:
			return true;
		}

		return false;
	}

	/// <summary> ダメージ表示用値からダメージを取得 </summary>
	/// <param name="damageData">ダメージ表示用値</param>
	/// <returns>ダメージ</returns>
	public static int GetDamage(uint damageData)
	{
		DAMAGE_ATTRIBUTE_TYPE attribute = GetAttribute(damageData);

		// The low 24 bits hold the magnitude, so 0x03000064 gives 100, or −100 when the attribute
		// is a heal.
		int damage = (int)damageData & 0x00ffffff;

		// Heal attributes return their magnitude negated.
		if(IsHealAttribute(attribute))
			return -damage;

		return damage;
	}

	/// <summary> 属性ダメージの上限計算用の基礎ダメージの計算 </summary>
	/// <param name="physicalDamageData">物理ダメージ</param>
	/// <param name="magicalDamageData">魔法ダメージ</param>
	/// <returns>ダメージ</returns>
	public static int GetAttributeBaseDamage(DamageInfo physicalDamageData, DamageInfo magicalDamageData)
	{
		// Negative, healing-signed parts are dropped so that heal values do not lower the base
		// that attribute damage is capped against.
		int dmg1 = Mathf.Max(0, physicalDamageData.GetSignedDamage());
		int dmg2 = Mathf.Max(0, magicalDamageData.GetSignedDamage());

		// The sum of the non-negative parts. Physical 120 with a magical heal gives 120.
		return dmg1 + dmg2;
	}

	/// <summary> 命中率に係数をかける </summary>
	/// <param name="limit">あたり確率</param>
	static float GetRandomAccuracyCoefficientLimit(float limit)
	{
		// The hit ratio is bounded to 0.2–1.2. Below 1 the result is a random value from the ratio
		// up to 1; at or above 1 it is a random value from 1 up to the ratio. For example 3.0
		// clamps to 1.2 and yields 1.0–1.2.
		limit = Mathf.Clamp(limit, 0.2f, 1.2f);
		
		if(limit < 1.0f)
		{
			return UnityEngine.Random.Range(limit, 1.0f);
		}
		else
		{
			return UnityEngine.Random.Range(1.0f, limit);
		}
	}

	/// <summary> 攻撃属性を通常攻撃のダメージ属性に拡張 </summary>
	/// <param name="attribute">攻撃属性</param>
	/// <returns>ダメージ属性</returns>
	static DAMAGE_ATTRIBUTE_TYPE? GetDamageAttributeFromAttribute(ATTRIBUTE attribute)
	{
		// Only the six elements map to damage attributes. NORMAL and any other value give null,
		// which callers store as a DamageInfo with no attribute.
		switch(attribute)
		{
			case ATTRIBUTE.FIRE:	return DAMAGE_ATTRIBUTE_TYPE.FIRE;
			case ATTRIBUTE.WATER:	return DAMAGE_ATTRIBUTE_TYPE.WATER;
			case ATTRIBUTE.WIND:	return DAMAGE_ATTRIBUTE_TYPE.WIND;
			case ATTRIBUTE.EARTH:	return DAMAGE_ATTRIBUTE_TYPE.EARTH;
			case ATTRIBUTE.LIGHT:	return DAMAGE_ATTRIBUTE_TYPE.LIGHT;
			case ATTRIBUTE.DARK:	return DAMAGE_ATTRIBUTE_TYPE.DARK;
			default:				return null;
		}
	}

	/// <summary>
	/// Inverse of GetDamageAttributeFromAttribute. Non-elemental damage attributes such as
	/// physical, magical or heal types give null.
	/// </summary>
	public static ATTRIBUTE? GetAttributeFromDamageAttribute(DAMAGE_ATTRIBUTE_TYPE damageAttribute)
	{
		switch(damageAttribute)
		{
			case DAMAGE_ATTRIBUTE_TYPE.FIRE:			return ATTRIBUTE.FIRE;
			case DAMAGE_ATTRIBUTE_TYPE.WATER:		return ATTRIBUTE.WATER;
			case DAMAGE_ATTRIBUTE_TYPE.WIND:			return ATTRIBUTE.WIND;
			case DAMAGE_ATTRIBUTE_TYPE.EARTH:		return ATTRIBUTE.EARTH;
			case DAMAGE_ATTRIBUTE_TYPE.LIGHT:		return ATTRIBUTE.LIGHT;
			case DAMAGE_ATTRIBUTE_TYPE.DARK:			return ATTRIBUTE.DARK;
			default:									return null;
		}
	}

	/// <summary> 属性ダメージ情報を取得 </summary>
	/// <param name="skill">攻撃を発生させたskill</param>
	/// <param name="baseDamage">もとのダメージ量</param>
	/// <param name="attacker">攻撃者</param>
	/// <param name="defender">防御者</param>
	public static DamageInfo GetAttributeDamageInformation(SKILL_ACTION_DATA skill, int baseDamage, BattleData attacker, BattleData defender)
	{
		// There are two sources: an element set on the skill uses the skill's attribute value and
		// skips prefixes and buffs; otherwise, for non-building attackers, an element is rolled
		// per hit. Building attackers without a skill element leave effectValue at 0 and deal no
		// attribute damage.
		uint damage = 0;
		float effectValue = 0.0f;
		float resistValue = 0.0f;
		//攻撃属性に応じてダメージ属性決定
		DAMAGE_ATTRIBUTE_TYPE? attribute = null;

		//スキルに属性が付与されている場合
		if(skill.attributeType != ATTRIBUTE.NORMAL)
		{
			//攻撃属性の取得
			attribute = GetDamageAttributeFromAttribute(skill.attributeType);

			//攻撃属性の係数の取り込み
			effectValue = skill.attributeValue;
			//防御属性の取り込み
			resistValue = GetResistanceAttributeValue(skill.attributeType, defender);
		}
		//建物の場合は属性ダメージを与えない
		else if(!attacker.IsBuilding)
		{
			//付与される属性の取得
			ATTRIBUTE generatedAttribute = GetGeneratedAttribute(attacker, defender);

			// When the rolled element is NORMAL this yields null, and effect and resistance stay
			// 0, so the damage computed below is 0.
			attribute = GetDamageAttributeFromAttribute(generatedAttribute);

			//通常攻撃で属性が無しでない場合
			if(generatedAttribute != ATTRIBUTE.NORMAL)
			{
				if(attacker.IsPlayer)
				{
					PlayerBattleData actedPlayer = (PlayerBattleData)attacker;

					//攻撃属性の係数の取り込み
					effectValue = actedPlayer.GetAllPrefixValue(PREFIX_GROUP.ATTRIBUTE_POWER, (int)generatedAttribute);
					// The mob-attribute prefix counts four times against mobs that are not
					// buildings. Attribute power 8 plus mob power 3 gives 8 + 3×4 = 20 against a
					// mob and 11 against a player.
					effectValue += (actedPlayer.GetAllPrefixValue(PREFIX_GROUP.MOB_ATTRIBUTE_POWER_PLUS, (int)generatedAttribute) * (defender.IsMob && !defender.IsBuilding ? 4 : 1));
					
					if(defender.IsPlayer && battleRankSettings != null)
					{
						// Against players, and only when rank settings are loaded, the
						// prefix-based power is capped by the rank's per-element limit.
						effectValue = Mathf.Min(effectValue, BattleRankSettingsTableHelper.GetAttributeDamageLimit(battleRankSettings, generatedAttribute));
					}
				}
				else
				{
					// Non-player attackers get no prefix-based power; only their condition buffs
					// below contribute.
					effectValue = 0.0f;
				}

				// The buff is added after the PvP cap, so buffed power can exceed the rank limit.
				effectValue += GetAttributeBuff(attacker, (int)generatedAttribute);
					
				//防御属性の取り込み
				resistValue = GetResistanceAttributeValue(generatedAttribute, defender);
			}
		}

		// For example effect 20 and resistance 5 give a coefficient of 2.0 − 0.5 = 1.5, so base
		// 200 becomes 300. Negative bases or coefficients are not expected by the uint cast.
		damage = (uint)(baseDamage * GetAttributeCoefficient(effectValue, resistValue));

		return new DamageInfo(attribute, damage);
	}

	/// <summary> 属性ダメージの係数計算 </summary>
	/// <param name="effectValue">攻撃属性値</param>
	/// <param name="resistValue">防御属性値</param>
	static float GetAttributeCoefficient(float effectValue, float resistValue)
	{
		//C=付与属性の値÷10-抵抗属性の値÷10
		float attributeCoefficient = effectValue / 10.0f - resistValue / 10.0f;

		//数式算出によって、属性ダメージの係数が0より小さくならないように補正
		attributeCoefficient  = Mathf.Max(0.0f, attributeCoefficient);
		//数式算出によって、属性ダメージの係数が2より大きくならないように補正
		attributeCoefficient = Mathf.Min(2.0f, attributeCoefficient);

		// The result is always within 0–2, so attribute damage is at most twice the base damage.
		return attributeCoefficient;
	}
	
	/// <summary> 属性ダメージの係数計算 </summary>
	/// <param name="battleData">判定対象のバトルデータ</param>
	/// <param name="attribute">判定する属性</param>
	static float GetAttributeBuff(BattleData battleData, int attribute)
	{
		// The argument is an int, so loops over 0 to AttributeCount−1 can pass values outside the
		// six elements; those fall through and return 0.
		switch(attribute)
		{
			case (int)ATTRIBUTE.EARTH:	return battleData.SkillRiseParam(ConditionAction.ATTRIBUTE_BUFF_EARTH_04);
			case (int)ATTRIBUTE.FIRE:	return battleData.SkillRiseParam(ConditionAction.ATTRIBUTE_BUFF_FIRE_04);
			case (int)ATTRIBUTE.WATER:	return battleData.SkillRiseParam(ConditionAction.ATTRIBUTE_BUFF_WATER_04);
			case (int)ATTRIBUTE.WIND:	return battleData.SkillRiseParam(ConditionAction.ATTRIBUTE_BUFF_WIND_04);
			case (int)ATTRIBUTE.LIGHT:	return battleData.SkillRiseParam(ConditionAction.ATTRIBUTE_BUFF_LIGHT_04);
			case (int)ATTRIBUTE.DARK:	return battleData.SkillRiseParam(ConditionAction.ATTRIBUTE_BUFF_DARK_04);
		}

		return 0;
	}

	/// <summary> 属性ダメージの係数減算 </summary>
	/// <param name="battleData">判定対象のバトルデータ</param>
	/// <param name="attr">判定する属性</param>
	public static float GetAttributeReduce(BattleData battleData, DAMAGE_ATTRIBUTE_TYPE attr)
	{
		// The defender-side counterpart of GetAttributeBuff. It returns the skill-raised reduction
		// for an elemental damage attribute and 0 for every other attribute.
		switch(attr)
		{
		case DAMAGE_ATTRIBUTE_TYPE.EARTH:	return battleData.SkillRiseParam(ConditionAction.ATTRIBUTE_REDUCE_EARTH_04);
		case DAMAGE_ATTRIBUTE_TYPE.FIRE:	return battleData.SkillRiseParam(ConditionAction.ATTRIBUTE_REDUCE_FIRE_04);
		case DAMAGE_ATTRIBUTE_TYPE.WATER:	return battleData.SkillRiseParam(ConditionAction.ATTRIBUTE_REDUCE_WATER_04);
		case DAMAGE_ATTRIBUTE_TYPE.WIND:	return battleData.SkillRiseParam(ConditionAction.ATTRIBUTE_REDUCE_WIND_04);
		case DAMAGE_ATTRIBUTE_TYPE.LIGHT:	return battleData.SkillRiseParam(ConditionAction.ATTRIBUTE_REDUCE_LIGHT_04);
		case DAMAGE_ATTRIBUTE_TYPE.DARK:	return battleData.SkillRiseParam(ConditionAction.ATTRIBUTE_REDUCE_DARK_04);
		}

		return 0;
	}

	/// <summary> 防御者の属性に対する属性値を取得 </summary>
	/// <param name="attackerAttributeType">攻撃者の属性</param>
	/// <param name="defender">防御者のBattleData</param>
	static float GetResistanceAttributeValue(ATTRIBUTE attackerAttributeType, BattleData defender)
	{
		// The result starts at 0 and is only replaced by larger values, so a player's resistance
		// is never below 0.
		float maxRateInResistanceList = 0.0f;

		if(defender.IsMob)
		{
			//防御者がモブの場合、モブに設定されたデータをそのまま返す
			maxRateInResistanceList = defender.GetResistanceAttribute(attackerAttributeType);
		}
		else
		{
			//防御者がプレイヤーの場合、プレイヤーがPrefix、Suffix、Special、Combinationで持つ属性の中から
			//対象モブに設定された属性への100％属性軽減率を探し、
			//むもとの値と、装飾品定義テーブルの属性軽減率から決定される補正値を乗算した値の大きい方を返す。
			for(int i = 0; i < AttributeCount; i++){

				// The loop casts 0 to AttributeCount−1 directly to ATTRIBUTE, so it relies on
				// those integers being the attribute values.
				ATTRIBUTE imposedAttribute = (ATTRIBUTE)i;

				//相互属性テーブルから、攻撃者の属性の属性軽減率を取得します。
				int reductionRate = DatabaseAsset.GetInstance().GetAttributeResistanceData(attackerAttributeType, imposedAttribute);

				//属性軽減率のパーセンテージでIf分岐すると、例外があるので全属性で適用します。
				float calcReduce = reductionRate != 0 ? defender.GetResistanceAttribute(imposedAttribute) / reductionRate : 0.0f;

				// For example a player resistance of 60 in one element with a table rate of 2
				// gives 30, and the largest such quotient across all elements is the one used.
				// Rates of 0 contribute 0 rather than dividing.
				if(calcReduce > maxRateInResistanceList)
				{
					maxRateInResistanceList = calcReduce;
				}
			}
		}

		return maxRateInResistanceList;
	}

	/// <summary> 攻撃者が付与する属性を決定する </summary>
	/// <param name="attacker">攻撃者のBattleData</param>
	/// <param name="defender">防御者のBattleData</param>
	static ATTRIBUTE GetGeneratedAttribute(BattleData attacker, BattleData defender)
	{
		// The probability object comes from the attacker. Clearing its additional entries first
		// keeps the mob-based and buff-based additions below from carrying over between calls.
		AttributeProbability attributeProbability = attacker.GetAttributeProbability();

		attributeProbability.ClearAdditionalProbabilities();

		if(defender.IsMob)
		{
			MobBattleData defenderMob = (MobBattleData)defender;
			// The defending mob's resistance type selects the column of the additional-rate table
			// read in the loop.
			int attributeCategory = (int)defenderMob.mobData.resistanceAttributeType;

			for(int i = 0; i < AttributeCount; i++)
			{
				//AttackMobのResistanceAttributeTypeに応じて、追加で付与する属性を複数設定する。
				//（MobAttributeAdditionalProbabilityTableの各属性値をN 、
				//テーブルのAttributeID.FIREの値をFとして 付与率 ＝ N ÷ F で）  
				float addRate = DatabaseAsset.GetInstance().GetAttributeAdditionalRate(i, attributeCategory);

				if(addRate > 0.0f) {
					//デバフで防御者の相手の属性に対する属性抵抗防御抵抗が-50%された場合
					//その値に応じて付与率アップしていく
					//例： 防御抵抗が-50%された場合は付与された属性の付与率２倍 -30%だったら1.3倍
					float resRate = defender.SkillRiseParam(ConditionAction.MOB_ANYWAY_ATTRIBUTE_RESISTANCE);
					// Each positive table rate is multiplied by the defender's
					// MOB_ANYWAY_ATTRIBUTE_RESISTANCE parameter, so a parameter of 0 adds nothing.
					attributeProbability.AddProbability((ATTRIBUTE)i, addRate*resRate);
				}
			}
		}

		// バフ付きの属性がある場合は100%で属性を付与
		for(int i = 0; i < AttributeCount; i++)
		{
			// Every element with an active attack buff on the attacker gets 100 added, independent
			// of the defender type.
			if( GetAttributeBuff(attacker, i) > 0.0f ) {
				attributeProbability.AddProbability((ATTRIBUTE)i, 100.0f);
			}
		}

		// The element for this hit is taken from the probability object after the base and added
		// entries are in place.
		return attributeProbability.GetInvokeAttribute();
	}

	/// <summary> 属性発動確率設定構造体 </summary>
	private struct AttributeInvokeRate
	{
		public ATTRIBUTE attribute;	//< 属性
		public float rate;	//< 確率
	}

	/// <summary> P3通常攻撃補正 </summary>
	static float GetPvpThreeWayDeadlockDamage(float baseDamage, JOB_CATEGORY attackerJobCategory, JOB_CATEGORY defenderJobCategory)
	{
		float resolveDamage = baseDamage;

		// A job-category pairing has three outcomes: the same category gets a random 0.9–1.0
		// factor, a weak matchup gets a fixed 0.8, and a strong matchup is left unchanged here.
		if(attackerJobCategory == defenderJobCategory)
		{
			resolveDamage = baseDamage * UnityEngine.Random.Range(0.9f, 1.0f);
		}
		else if(IsWeakJobCategory(attackerJobCategory, defenderJobCategory))
		{
			// For example a base of 100 becomes 80.
			resolveDamage = baseDamage * 0.8f;
		}

		return resolveDamage;
	}

	/// <summary> 与えるダメージが弱体化するか </summary>
	/// <param name="from">攻撃側</param>
	/// <param name="target">被攻撃側</param>
	/// <returns>ダメージが弱体化する場合は trueを返す</returns>
	public static bool IsWeakJobCategory(JOB_CATEGORY? from, JOB_CATEGORY? target)
	{
		if(from.HasValue)
		{
			switch(from.Value)
			{
				// The categories form a cycle: VANGUARD is weak against REAR_GUARD, TRICKS against
				// VANGUARD, and REAR_GUARD against TRICKS. GetValueOrDefault avoids throwing on an
				// empty target, and the HasValue test makes an empty target return false.
				case JOB_CATEGORY.VANGUARD:	return target.GetValueOrDefault() == JOB_CATEGORY.REAR_GUARD && target.HasValue;
				case JOB_CATEGORY.TRICKS:	return target.GetValueOrDefault() == JOB_CATEGORY.VANGUARD && target.HasValue;
				case JOB_CATEGORY.REAR_GUARD:	return target.GetValueOrDefault() == JOB_CATEGORY.TRICKS && target.HasValue;
			}
		}

		return false;
	}

	/// <summary>
	/// The reverse of IsWeakJobCategory: for any two categories a and b, IsStrongJobCategory(a, b)
	/// equals IsWeakJobCategory(b, a). An empty attacker or target gives false.
	/// </summary>
	public static bool IsStrongJobCategory(JOB_CATEGORY? from, JOB_CATEGORY? target)
	{
		if(from.HasValue)
		{
			switch(from.Value)
			{
				case JOB_CATEGORY.VANGUARD:	return target.GetValueOrDefault() == JOB_CATEGORY.TRICKS && target.HasValue;
				case JOB_CATEGORY.TRICKS:	return target.GetValueOrDefault() == JOB_CATEGORY.REAR_GUARD && target.HasValue;
				case JOB_CATEGORY.REAR_GUARD:	return target.GetValueOrDefault() == JOB_CATEGORY.VANGUARD && target.HasValue;
			}
		}

		return false;
	}

	/// <summary>
	/// 与ダメージの増加 
	/// </summary>
	public static void SetConditionAddDamage(DamageInfo physicalDamage, DamageInfo magicalDamage, BattleData defender, uint addDamageRate, Func<BattleData, bool> conditionCheckFunc)
	{
		// ダメージアップ値が設定されていない
		if (addDamageRate == 0)
		{
			// A rate of 0 would leave both damages unchanged anyway; the early return also skips
			// the predicate call.
			return;
		}

		// ダメージアップ条件判定
		if (conditionCheckFunc(defender) == false)
		{
			// IsDownCondition and IsStunCondition both match this predicate's signature and are
			// checked against the defender.
			return;
		}

		// ダメージが増加するようAddDamageRateで差分量をブレンドした割合を計算し、対象のダメージ量を設定しなおす
		physicalDamage.Damage += physicalDamage.Damage * addDamageRate / 100;
		// Both damages are raised by the same percentage. For example 200 with a rate of 25 gains
		// 50 and becomes 250.
		magicalDamage.Damage += magicalDamage.Damage * addDamageRate / 100;
	}

	/// <summary>
	/// ダウン系のバフ状態を持っているか
	/// </summary>
	public static bool IsDownCondition(BattleData defender)
	{
		// Returns true as soon as any one of the seven displacement or down conditions is active.
		if (defender.ConditionCtrl.IsActive(ConditionAction.DOWN_MOVE))
		{
			return true;
		}
		if (defender.ConditionCtrl.IsActive(ConditionAction.DOWN))
		{
			return true;
		}
		if (defender.ConditionCtrl.IsActive(ConditionAction.DOWN_PULL))
		{
			return true;
		}
		if (defender.ConditionCtrl.IsActive(ConditionAction.DOWN_REPULSION))
		{
			return true;
		}
		if (defender.ConditionCtrl.IsActive(ConditionAction.DOWN_BLOCKADE))
		{
			return true;
		}
		if (defender.ConditionCtrl.IsActive(ConditionAction.PUSHED_OUT))
		{
			return true;
		}
		if (defender.ConditionCtrl.IsActive(ConditionAction.FAR_PROJECTION))
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// スタン系のバフ状態を持っているか
	/// </summary>
	public static bool IsStunCondition(BattleData defender)
	{
		// Either of the two stun conditions is enough.
		if (defender.ConditionCtrl.IsActive(ConditionAction.STUN))
		{
			return true;
		}

		if (defender.ConditionCtrl.IsActive(ConditionAction.STUN_MOVE))
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// 特効ダメージの加算
	/// </summary>
	/// <param name="skill">攻撃を発生させたskill</param>
	/// <param name="defenderData">ダメージ計算式適用前の防御者データ</param>
	/// <param name="baseDamage">特効ダメージ未計算時のダメージ</param> 
	static float GetExAttackDamage(SKILL_ACTION_DATA skill, BattleData defenderData, float baseDamage)
	{
		// 特効ダメージ発動対象ではない場合
		if(!IsExAttackTarget(skill.exAttackType, defenderData)){
			// Matching targets get baseDamage × (1 + exAttackParam). For example 100 with a
			// parameter of 0.5 gives 150, and a parameter of 0 leaves it unchanged.
			return baseDamage;
		}
		// 加算ダメージを返す（相手へのダメージ適用は呼び出し元で実施する)
		return (baseDamage + baseDamage * skill.exAttackParam);
	}

	/// <summary>
	/// 特効対象か判定
	/// </summary>
	static bool IsExAttackTarget(EX_ATTACK_TYPE? type, BattleData target)
	{
		// A skill with no bonus type, or a missing target, never gets the bonus.
		if(!type.HasValue || target == null){
			return false;
		}

		// Building bonuses check only IsBuilding. Category bonuses compare the nullable
		// JobCategory, so a target with no category never matches, and the remaining cases compare
		// the exact Job.
		switch(type.Value)
		{
			//	エリア特効
			case	EX_ATTACK_TYPE.BUILDING						:return	(target.IsBuilding == true);
			//	プレイヤー特効
			case	EX_ATTACK_TYPE.PLAYER_VANGUARD				:return	(target.JobCategory == JOB_CATEGORY.VANGUARD);
			case	EX_ATTACK_TYPE.PLAYER_TRICKS				:return	(target.JobCategory == JOB_CATEGORY.TRICKS);
			case	EX_ATTACK_TYPE.PLAYER_REAR_GUARD			:return	(target.JobCategory == JOB_CATEGORY.REAR_GUARD);
			case	EX_ATTACK_TYPE.PLAYER_ATTACKER				:return	(target.Job == JOB.ATTACKER);
			case	EX_ATTACK_TYPE.PLAYER_DEFENDER				:return	(target.Job == JOB.DEFENDER);
			case	EX_ATTACK_TYPE.PLAYER_TANKER				:return	(target.Job == JOB.TANKER);
			case	EX_ATTACK_TYPE.PLAYER_MAGE_WHITE			:return	(target.Job == JOB.MAGE_WHITE);
			case	EX_ATTACK_TYPE.PLAYER_MAGE_BLACK			:return	(target.Job == JOB.MAGE_BLACK);
			case	EX_ATTACK_TYPE.PLAYER_MAGE_BURN				:return	(target.Job == JOB.MAGE_BURN);
			case	EX_ATTACK_TYPE.PLAYER_MAGE_FROZEN			:return	(target.Job == JOB.MAGE_FROZEN);
			case	EX_ATTACK_TYPE.PLAYER_MAGE_ELEC				:return	(target.Job == JOB.MAGE_ELEC);
			case	EX_ATTACK_TYPE.PLAYER_THIEF					:return	(target.Job == JOB.THIEF);
			case	EX_ATTACK_TYPE.PLAYER_MAGEKNIGHT_MUSIN		:return	(target.Job == JOB.MAGICSOLDIER_WU);
			case	EX_ATTACK_TYPE.PLAYER_MAGEKNIGHT_DOKUMU		:return	(target.Job == JOB.MAGICSOLDIER_WI);
			case	EX_ATTACK_TYPE.PLAYER_MAGEKNIGHT_HYOUMU		:return	(target.Job == JOB.MAGICSOLDIER_WC);
		}

		return false;
	}

	/// <summary>
	/// 物理攻撃無効判定
	/// </summary>
	static bool IsPhysicalInvalidity(BattleData battleData)
	{
		// A defender without a condition controller is treated as not immune to physical attacks.
		return battleData.ConditionCtrl != null && battleData.ConditionCtrl.IsActive(ConditionAction.PHYSICAL_INVALIDITY);
	}

	/// <summary>
	/// 魔法攻撃無効判定
	/// </summary>
	static bool IsMagicalInvalidity(BattleData battleData)
	{
		// The same null rule applies to magical immunity.
		return battleData.ConditionCtrl != null && battleData.ConditionCtrl.IsActive(ConditionAction.MAGICAL_INVALIDITY);
	}
}
