using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 外力管理クラス
/// </summary>
public class ExternalForceController : MonoBehaviour {

    /// <summary>
    /// Battle data handed to every force as its target; set through SetOwner.
    /// </summary>
    public BattleData battleData { get; private set; }

	/// <summary>
	/// 外力オーナーを設定
	/// </summary>
	/// <param name="owner"></param>
	public void SetOwner(BattleData owner)
	{
		battleData = owner;
	}

	/// <summary>
	/// キーが一致する外力があるかどうか
	/// </summary>
	/// <param name="key"></param>
	/// <returns></returns>
	public bool IsExist(string key)
	{
		return forceList.ContainsKey(key);
	}

	/// <summary>
	/// 外力リスト
	/// </summary>
	Dictionary<string, ExternalForceBase> forceList = new Dictionary<string, ExternalForceBase>();

	/// <summary>
	/// Keys are collected here first because a dictionary cannot be changed while a foreach walks
	/// it.
	/// </summary>
	Queue<string> removeForceItemQueue = new Queue<string>();

	/// <summary>
	/// 外力の追加
	/// </summary>
	/// <param name="key"></param>
	/// <param name="force"></param>
	public void Add(string key, ExternalForceBase force)
	{
		// The controller must be set before the force is stored, since GravityForce reads it
		// inside Force.
		force.SetController(this);
		// Using an existing key replaces the old force instead of throwing.
		forceList[key] = force;
	}

	/// <summary>
	/// 外力の削除
	/// </summary>
	/// <param name="key"></param>
	public void Remove(string key)
	{
		// An unknown key is ignored.
		forceList.Remove(key);
	}

	/// <summary>
	/// Forces asking for removal are purged once per frame, in two passes.
	/// </summary>
	void Update()
	{
		foreach(KeyValuePair<string, ExternalForceBase> force in forceList)
		{
			if (force.Value.IsRemoveRequest())
			{
				removeForceItemQueue.Enqueue(force.Key);
			}
		}

		while(removeForceItemQueue.Count > 0)
		{
			Remove(removeForceItemQueue.Dequeue());
		}
	}

	/// <summary>
	/// 外力の合計を取得
	/// </summary>
	/// <returns></returns>
	public Vector3 GetTotalExternalForce()
	{
		Vector3 force = Vector3.zero;
		foreach(KeyValuePair<string, ExternalForceBase> item in forceList)
		{
			// Forces already asking for removal are skipped here too, because Update may not have
			// purged them yet this frame.
			if (!item.Value.IsRemoveRequest())
			{
				force += item.Value.Force(battleData);
			}
		}

		// With no forces the total is zero.
		return force;
	}
}
