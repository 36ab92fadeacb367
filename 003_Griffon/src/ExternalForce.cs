using UnityEngine;

/// <summary>
/// 一方向に外力を加える
/// </summary>
public class ExternalForce : ExternalForceBase {
	
	/// <summary>
	/// 外力を加える方向の種類
	/// </summary>
	public enum ForceDirection {
		None,
		Horizontal,
		Vertical,
	}

	private ForceDirection forceDirection;
	/// <summary>
	/// Cached result of direction times power, computed on the first Force call and reused after
	/// that.
	/// </summary>
	private Vector3? force = null;

	/// <summary>
	/// Default strength; the constructor always overwrites it.
	/// </summary>
	private float power = 1f;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	/// <param name="power">外力の強さ</param>
	/// <param name="forceDirection">外力を加える方向</param>
	public ExternalForce(float power, ForceDirection forceDirection)
	{
		this.power = power;
		this.forceDirection = forceDirection;
	}
	
	/// <summary>
	/// 外力を取得する
	/// </summary>
	/// <param name="target"></param>
	/// <returns></returns>
	public override Vector3 Force(BattleData target) {
		// The force does not depend on target or time, so it is worked out once and cached.
		if (!force.HasValue)
		{
            Vector3 direction = Vector3.zero;
			if (forceDirection == ForceDirection.Horizontal)
			{//水平方向に外力を加える
				direction = Vector3.right;
			}
			else if (forceDirection == ForceDirection.Vertical)
			{//垂直方向に外力を加える
				// Vertical maps to world forward (Z), not up, so this push stays in the ground
				// plane.
				direction = Vector3.forward;
			}
			else if (forceDirection == ForceDirection.None)
			{//外力なし
				direction = Vector3.zero;
			}

			//方向*強さで外力を計算
			force = direction * power;
		}

		// Power 2 with Horizontal gives (2, 0, 0) for every later call.
		return force.Value;
	}

	/// <summary>
	/// 外力削除できるかどうか
	/// </summary>
	/// <returns></returns>
	public override bool IsRemoveRequest() {
		// A None force is zero anyway, so the controller drops it on its next Update.
		return forceDirection == ForceDirection.None;
	}
}
