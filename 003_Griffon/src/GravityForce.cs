using UnityEngine;

/// <summary>
/// 外部にオブジェクトに引き寄せられる外部フォース
/// </summary>
public class GravityForce : ExternalForceBase {

	/// <summary>
	/// Point the target is pulled toward; once it is destroyed the force returns zero and asks to
	/// be removed.
	/// </summary>
	private GameObject centerObject;

	private BattleData owner;

	/// <summary>
	/// Default strength; the constructor always overwrites it.
	/// </summary>
	private float power = 1f;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	/// <param name="_centerObject">引き寄せる対象のオブジェクト</param>
	/// <param name="_power">外力の力</param>
	public GravityForce(GameObject _centerObject, BattleData _owner, float _power)
	{
		centerObject = _centerObject;
		owner = _owner;
		power = _power;
	}

	/// <summary>
	/// 外力を取得する
	/// </summary>
	/// <param name="target"></param>
	/// <returns></returns>
	public override Vector3 Force(BattleData target) {
		// Unity's null check also matches destroyed objects, so a destroyed center stops the pull
		// at once.
		if (centerObject == null)
		{
			return Vector3.zero;
		}

		// The super armor check reads the controller's battle data, so SetController must have run
		// first, as Add does.
		if (owner != null && controller.battleData.ConditionCtrl.IsSuperArmor(owner))
		{//スーパーアーマー付与対象なら引き付けない
			return Vector3.zero;
		}

		//高さを無視した方向ベクトル
		Vector3 direction = centerObject.transform.position - target.transform.position;
		// Height is dropped so the pull only moves the target across the ground plane.
		direction.y = 0f;

		//方向ベクトル*力で外力を計算
		return (direction.normalized) * power;
	}

	/// <summary>
	/// 外力削除できるかどうか
	/// </summary>
	/// <returns></returns>
	public override bool IsRemoveRequest() {
		// Removal follows the center object's lifetime only; super armor merely zeroes the force.
		return centerObject == null;
	}
}
