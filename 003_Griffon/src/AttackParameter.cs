using GriffonData;

/// <summary>
/// 攻撃パラメータほずんデータ用
/// </summary>
/// <remarks>
///  攻撃パラメータのほずんデータ用の情報です
/// </remarks>
public class AttackParameter
{
	#region コンストラクタ
	// 通常の初期化
	public AttackParameter(SKILL_DATA skillData, ISkillSelfCondition skillSelfCondition)
	{
		this.InitializeParameter(skillData,
								 null,
								 skillSelfCondition);


		// デフォルトのスキルアクションデータを更新
		this.UpdateSkillAction(this.GetActionData(0));
	}

	// スキルアクションデータ入りの初期化
	public AttackParameter(SKILL_DATA skillData, SKILL_ACTION_DATA skillActionData, ISkillSelfCondition skillSelfCondition)
	{
		this.InitializeParameter(skillData,
								 skillActionData,
								 skillSelfCondition);
	}

	/// <summary>
	/// コピーコンストラクタ
	/// </summary>
	/// <param name="originParam"></param>
	public AttackParameter(AttackParameter originParam)
	{
		// 参照だけもらっているだけでコピーは一切していない。
		// その為、値が変わるような行為はしないように本当に気をつけて人生歩んで行ってください。
		this.SkillData = originParam.SkillData;
		// Copies share the same SkillData and condition objects but start with no action; callers
		// set one with UpdateSkillAction.
		this.SkillActionData = null;
		this.SkillSelfCondition = originParam.SkillSelfCondition;
	}
	#endregion

	#region プロパティ
	/// <summary>
	/// スキル情報
	/// </summary>
	public SKILL_DATA SkillData
	{
		get;
		private set;
	}

	/// <summary>
	/// スキルアクション情報
	/// </summary>
	public SKILL_ACTION_DATA SkillActionData
	{
		get;
		private set;
	}

	/// <summary>
	/// スキル条件
	/// </summary>
	public ISkillSelfCondition SkillSelfCondition
	{
		get;
		private set;
	}

	/// <summary>
	/// サーバー側のスキルID
	/// </summary>
	/// <remarks>
	///  ダメージ情報やスキルのblenderデータがサーバーでは別IDで来る。
	///  その為、このアタックパラメータで問い詰めると別々のスキルダメージの時にスキル１として処理される可能性がある。
	///  その為、サーバー側のIDを取得する必要がある。
	/// </remarks>
	public uint SkillID
	{
		get
		{
			// Returns 0 when no skill is set.
			return (this.SkillData != null ? SkillTableHelper.IdForServer(this.SkillData) : 0);
		}
	}
	#endregion

	#region メソッド
	/// <summary>
	/// 攻撃パラメータを初期化
	/// </summary>
	/// <param name="skillData">スキル情報</param>
	/// <param name="skillActionData">スキル実行情報</param>
	/// <param name="skillSelfCondition">スキル条件</param>
	private void InitializeParameter(SKILL_DATA skillData, SKILL_ACTION_DATA skillActionData, ISkillSelfCondition skillSelfCondition)
	{
		// スキル設定
		this.SkillData = skillData;

		// スキル動作情報を設定
		this.SkillActionData = skillActionData;

		// スキル条件を更新
		this.SkillSelfCondition = skillSelfCondition;
	}
	#endregion

	#region アクセッサ
	/// <summary>
	/// スキルアクションデータを取得
	/// </summary>
	/// <param name="index">登録番号</param>
	/// <returns>アクションデータ</returns>
	public SKILL_ACTION_DATA GetActionData(int index)
	{
		// A negative index is not guarded and will throw from the list indexer.
		return (this.SkillData != null && this.SkillData.skillActions != null && index < this.SkillData.skillActions.Count ? this.SkillData.skillActions[index] : null);
	}

	/// <summary>
	/// アクションデータを更新
	/// </summary>
	/// <param name="skillActionData">アクション情報</param>
	/// <remarks>
	///  このAttackParameterをインスタンスで使いまわして
	/// 別のアクションデータを更新したいときに使います。
	/// 一気しか使用しない人は使わないでください。
	/// </remarks>
	public void UpdateSkillAction(SKILL_ACTION_DATA skillActionData)
	{
		SkillActionData = skillActionData;
	}
	#endregion
}
