using UnityEngine;

/// <summary>
/// Base for one pushing force held by an ExternalForceController; subclasses report a force vector
/// and when they may be dropped.
/// </summary>
public abstract class ExternalForceBase {

	protected ExternalForceController controller;

	/// <summary>
	/// Called by ExternalForceController.Add, so subclasses can reach the owner's battle data
	/// through controller.
	/// </summary>
	public void SetController(ExternalForceController ctrl)
	{
		controller = ctrl;
	}

	/// <summary>
	/// 外力を取得する
	/// </summary>
	/// <param name="target"></param>
	/// <returns></returns>
	public abstract Vector3 Force(BattleData target);

	/// <summary>
	/// 外力削除できるかどうか
	/// </summary>
	/// <returns></returns>
	public abstract bool IsRemoveRequest();
}
