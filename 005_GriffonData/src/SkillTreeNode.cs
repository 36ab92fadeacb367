using Solleren.Griffon.Network;
using ProtoBuf;

namespace GriffonData
{
	/// <summary>
	/// スキルツリーのノード
	/// </summary>
	[ProtoContract]
	public class SkillTreeNode
	{
		/// <summary>
		/// マスタースキル
		/// </summary>
		[ProtoMember(1)]
		public uint masterSkillCode;

		/// <summary>
		/// 親マスタースキル
		/// </summary>
		[ProtoMember(2)]
		public uint parentMasterSkillCode;

		/// <summary>
		/// 親のスキルレベル
		/// </summary>
		[ProtoMember(3)]
		public int parentUseLevel;

		/// <summary>
		/// 派生前の職業（ツリー編集時に使用する）
		/// </summary>
		[ProtoMember(4)]
		public JOB jobCode;

		/// <summary>
		/// The numbers 0 to 3 are what go on the wire, so renumbering a member changes what stored
		/// or exchanged nodes decode to.
		/// </summary>
		[ProtoContract]
		public enum AncestryType
		{
			Support = 0,
			Normal = 1,
			Special = 2,
			Gaurd = 3,//見た目はアクティブスキルの表示
			// The skill screen's names for the three trees it shows (the attack tree it opens on, the
			// hazard and affinity trees), at the trees it opens; no data gives their numbers.
			AW_Hazard = 1,
			AW_Affinity = 2,
			ATTACK = 3,
			Attack = 3,
		}

		/// <summary>
		/// Support is 0, so an unset Ancestry reads back as Support.
		/// </summary>
		[ProtoMember(5)]
		public AncestryType Ancestry;

		/// <summary>
		/// マスタースキルの最大レベル
		/// </summary>
		[ProtoMember(6)]
		public int masterSkillMaxLevel;


	}
}
