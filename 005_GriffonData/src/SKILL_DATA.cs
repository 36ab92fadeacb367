using System.Collections.Generic;
using Solleren.Griffon.Network;
using ProtoBuf;

namespace GriffonData
{
	/// <summary>
	/// スキル情報
	/// </summary>
	[ProtoContract]
	public class SKILL_DATA
	{
		/// <summary>
		/// SKILL_ID SKILL_ID(レベルの下2桁は0のみ)
		/// </summary>
		[ProtoMember(1)]
		public uint id;

		/// <summary>
		/// スキルのレベル (必須項目です) GFD-2881
		/// </summary>
		[ProtoMember(2)]
		public int level;

		/// <summary>
		/// アイコン
		/// </summary>
		[ProtoMember(3)]
		public int icon_id;

		/// <summary>
		/// スキルの名前 (必須項目です) GFD-2880
		/// </summary>
		[ProtoMember(4)]
		public string name;

		/// <summary>
		/// スーパーアーマー有効
		/// </summary>
		[ProtoMember(5)]
		public bool superArmorCondition;

		/// <summary>
		/// 再使用に必要な時間（CT）
		/// </summary>
		[ProtoMember(6)]
		public float coolTime;

		/// <summary>
		/// 解放必要本数
		/// </summary>
		[ProtoMember(7)]
		public int requiredPoints;

		/// <summary>
		/// 説明文
		/// </summary>
		[ProtoMember(8)]
		public string description;

		/// <summary>
		/// 回避
		/// </summary>
		[ProtoMember(9)]
		public bool canEvacuate;

		/// <summary>
		/// 階級
		/// </summary>
		[ProtoMember(10)]
		public int grade;

		/// <summary>
		/// 必須項目です スキルの分類 (必須項目です) GFD-2882
		/// </summary>
		[ProtoMember(11)]
		public SKILL_TYPE skillType;

		/// <summary>
		/// スキルアクションIDリスト SKILL_ACTION_ID
		/// </summary>
		[ProtoMember(12)]
		public List<uint> skillActionIDs;

		/// <summary>
		/// 参照しているスキルアクション
		/// </summary>
		[ProtoMember(13, AsReference = true)]
		public List <SKILL_ACTION_DATA> skillActions;

		//**********************************************************************************************************************

		/// <summary>
		/// 演出発動条件
		/// </summary>
		[ProtoMember(14)]
		public SKILL_MOTION_CONDITION? skillMotionCondition;

		/// <summary>
		/// 演出発動条件パラメーター
		/// </summary>
		[ProtoMember(15)]
		public float skillMotionConditionParam;

		/// <summary>
		/// 演出条件満たさずとも演出再生する。
		/// </summary>
		[ProtoMember(16)]
		public SkillActionDataCondition selfCondition;

		/// <summary>
		/// 親スキルのパラメータを参照する GFD-2888
		/// </summary>
		[ProtoMember(17)]
		public bool referenceToParent;

	}
}
