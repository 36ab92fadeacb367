/// <summary>
/// HP1000 防御力22　見晴らし台を占拠しているボス
/// 指定の距離内の敵を攻撃し対象にする
/// 5以上離れれば、遠くにいる敵にも攻撃する
/// ダメージを受けていない場合、2.5以内の相手優先
/// getPrivateParam[1]番でモードを変更する
/// </summary>
class MOB_206010001 : MOB_206010000
{
	protected override void StartImpl()
	{
		ChoiceTargetFunction = IsHatePeak;
		// Hate is built by guarding an object instead of by range.
		AddUpdateHateForGuardObject(1.5f, 50);
	}
}
