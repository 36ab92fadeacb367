/*
 * Makes an AI idle and wander around where it started. It first waits 3 to 5 seconds, then after
 * each action either waits again or moves a random distance at a random speed around that start
 * point.
 */
using System;
using UnityEngine;
using Game.Manager;

/// <summary>
/// 徘徊
/// </summary>
public class Wandering : AIBase
{
	/// <summary>
	/// Recorded once in Start, so every wander stays around the spawn point, not the current
	/// position.
	/// </summary>
	private Vector3 basePosition;

    public Wandering()
    {
    }

	/// <summary>
	/// スタート時
	/// </summary>
	public override void Start()
	{
        //共通処理
        base.Start();

        //最も近いプレイヤーを索敵対象にする
        ChoiceTargetFunction = IsNearestPlayer;

		// 初期位置を記録する。
		basePosition = transform.position;

		// 最初は待機しておく。
		ActivateWaitAI(UnityEngine.Random.Range(3.0f, 5.0f));
	}

	protected override void OnActiveActionEnd()
	{
		// The int overload excludes 3, so only 0, 1 or 2 can be drawn.
		if(UnityEngine.Random.Range(0, 3) == 0)
		{
			// 1/3の確率で待機。
			ActivateWaitAI(UnityEngine.Random.Range(1.0f, 5.0f));
			return;
		}

		//ランダムな移動状態へ遷移する
        //距離
        float distance = UnityEngine.Random.Range(0.5f, 3.0f);
        //速度
        float speed = UnityEngine.Random.Range(0.5f, 1.5f);
        SetActiveAction(new AIMoveRandomlyRange(distance, speed, basePosition));
    }
}
