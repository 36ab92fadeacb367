namespace GriffonData
{
	using UnityEngine;

	/// <summary>
	/// ダメージデータ構造体
	/// </summary>
	public class DAMAGE_DATA
	{
		public enum DamageIndex
		{
			Physical = 0,			///< 物理攻撃
			Magical = 1,			///< 魔法攻撃
			Attribute = 2,			///< 属性攻撃
			HpRate = 3,				///< HP割合ダメージ
			ExAttackMob = 4,		///< 対魔族攻撃

			/// <summary>
			/// Max sizes damageArray, so new kinds must be added before it.
			/// </summary>
			Max,					///< 最大値
		}

		// 攻撃者UID
		public uint attackerUID;
		// 受け手UID
		public uint targetUID;
		// 攻撃者からスキル情報
		public uint skillID;
		// 攻撃者からアクションデータ
		public SKILL_ACTION_DATA skillActionData;
		// ダメージ値
		public uint[] damageArray = new uint[(int)DamageIndex.Max];
		// 受け手HPを設定
		public uint lasthp;
		// コンボ数
		public uint damageChain;
		// 受け取り手の状態異常フラグ
		public uint abnormalStatusFlag;
		// 演出専用判定
		public bool isConditionOnly;
		// ［連携用］付与した状態異常ID
		public uint appearAbnormalID;
		// とらえるイベント
		public bool isCatch;
		// ダメージ位置（スキルの効果範囲表示用）
		public Vector3 damagePosition = Vector3.zero;

		/// <summary>
		/// 物理ダメージをセットする
		/// </summary>
		/// <param name="damage">ダメージ値</param>
		public void SetPhysicalDamage(uint damage)
		{
			this.damageArray[(int)DamageIndex.Physical] = damage;
		}

		/// <summary>
		/// 物理ダメージを取得する
		/// </summary>
		/// <returns>物理ダメージ（マイナス値も含む）</returns>
		public int GetPhysicalDamage()
		{
			return DamageCalculation.GetDamage(this.damageArray[(int)DamageIndex.Physical]);
		}

		/// <summary>
		/// 魔法ダメージをセットする
		/// </summary>
		/// <param name="damage">ダメージ値</param>
		public void SetMagicalDamage(uint damage)
		{
			this.damageArray[(int)DamageIndex.Magical] = damage;
		}

		/// <summary>
		/// 魔法ダメージを取得する
		/// </summary>
		/// <returns>魔法ダメージ（マイナス値も含む）</returns>
		public int GetMagicalDamage()
		{
			return DamageCalculation.GetDamage(this.damageArray[(int)DamageIndex.Magical]);
		}

		/// <summary>
		/// HP割合ダメージをセットする
		/// </summary>
		/// <param name="damage">ダメージ値</param>
		public void SetHpRateDamage(uint damage)
		{
			this.damageArray[(int)DamageIndex.HpRate] = damage;
		}

		/// <summary>
		/// HP割合ダメージを取得する
		/// </summary>
		/// <returns>HP割合ダメージ（マイナス値も含む）</returns>
		public int GetHpRateDamage()
		{
			return DamageCalculation.GetDamage(this.damageArray[(int)DamageIndex.HpRate]);
		}

		/// <summary>
		/// 対魔攻撃ダメージをセットする
		/// </summary>
		/// <param name="damage">ダメージ値</param>
		public void SetExAttackMobDamage(uint damage)
		{
			this.damageArray[(int)DamageIndex.ExAttackMob] = damage;
		}

		/// <summary>
		/// 対魔攻撃ダメージを取得する
		/// </summary>
		/// <returns>対魔攻撃ダメージ（マイナス値も含む）</returns>
		public int GetExAttackMobDamage()
		{
			return DamageCalculation.GetDamage(this.damageArray[(int)DamageIndex.ExAttackMob]);
		}

		/// <summary>
		/// 通常ダメージ合計値を取得する
		/// </summary>
		/// <returns>通常ダメージ合計値</returns>
		public int GetTotalNormalDamage()
		{
			// Attribute damage is left out of the normal total and read on its own.
			return GetPhysicalDamage() + GetMagicalDamage() + GetHpRateDamage() + GetExAttackMobDamage();
		}

		/// <summary>
		/// 属性ダメージをセットする
		/// </summary>
		/// <param name="damage">ダメージ値</param>
		public void SetAttributeDamage(uint damage)
		{
			this.damageArray[(int)DamageIndex.Attribute] = damage;
		}

		/// <summary>
		/// 属性ダメージを取得する
		/// </summary>
		/// <returns>属性ダメージ（マイナス値も含む）</returns>
		public int GetAttributeDamage()
		{
			return DamageCalculation.GetDamage(this.damageArray[(int)DamageIndex.Attribute]);
		}


		/// <summary>
		/// ダメージ表示属性情報を取得
		/// </summary>
		/// <param name="damage"></param>
		/// <returns>ダメージ属性情報</returns>
		public static Solleren.Griffon.Network.DAMAGE_ATTRIBUTE_TYPE? GetDamageAttribute(uint damage)
		{
			// The top 8 bits of a damage value carry the display attribute; e.g. 0x03000064 gives
			// type 3, and 0 means no attribute.
			uint type = (damage >> 24) & 0x000000FF;

			if (type == 0)
			{
				return null;
			}
			else
			{
				return (Solleren.Griffon.Network.DAMAGE_ATTRIBUTE_TYPE)type;
			}
		}
	}
}
