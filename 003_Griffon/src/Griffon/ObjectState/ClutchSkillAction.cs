/*
 * Holds a previously caught character. On fire it looks up the caught object id stored in
 * privateFlag. Each update then keeps this object at a fixed offset from that target, facing it,
 * until the target dies or the step's limit time runs out. isSkillHitTarget limits hits to that
 * one target.
 */
namespace Griffon.ObjectState
{
	using System;
	using UnityEngine;
	using Game.Manager;

	/// <summary>
	/// キャッチしているキャラクターに付随する動きをするスキルアクション
	/// </summary>
	public class ClutchSkillAction : SkillAction
	{
		/// <summary>
		/// Counts down from limitTime in onUpdate; once it drops below zero the clutch ends.
		/// </summary>
		private float lifeTime;
		public override BattleData ActionTargetData {get;set;}// 抱えている対象

		public ClutchSkillAction( BattleData battleData ) 
		: base( battleData )
		{
		}

		public override bool FireSkillAction()
		{
			// キャッチ対象取得
			ActionTargetData = CharaManager.GetInstance().GetCharacterData( battleData.privateFlag.getCatchObjectID() );
			// Without catch data from an earlier catch step, firing fails and the base fire never
			// runs.
			if( ActionTargetData == null )
			{
				Logger.Error( "Clutched object not found" );
				return false;
			}

			lifeTime = AttackParam.SkillActionData.limitTime;

			return base.FireSkillAction();
		}

		public override bool isSkillHitTarget( BattleData target)
		{
			// 通常のスキル判定チェックから更にクラッチ対象チェックをする
			if( base.isSkillHitTarget( target ) == false )
			{
				return false;
			}

			return target.Equals( ActionTargetData );
		}
		
		public override void onUpdate()
		{
			base.onUpdate();

			// 抱え込むキャラがいない
			if( ActionTargetData != null && ActionTargetData.IsDead )
			{
				ActionTargetData = null;
				StopAction();
				return;
			}
			lifeTime -= Time.deltaTime;
			// Example: with limitTime 2.0 at 60 frames per second, the clutch ends after about 120
			// frames.
			if( lifeTime < 0.0f )
			{
				ActionTargetData = null;
				StopAction();
				return;
			}

			// 座標更新
			UpdatePosition();
		}

		/// <summary>
		/// 座標の同期処理
		/// 掴んでいるキャラに対して、指定設置からオフセット（高さはターゲットのものを利用して追従させます）
		/// </summary>
		private void UpdatePosition()
		{
			// 万一ターゲットが設定されていない場合は飛ばす
			if( ActionTargetData == null )
			{
				return;
			}
				
			// ターゲットの座標
			var targetPos = ActionTargetData.CachedTransform.position;

			// 抱え込んでるキャラから該当ザブジェクトが向いている方向へのベクター
			var forwardVector = CachedTransform.position - targetPos;
			// Only the x axis is kept, so this object stays to one side of the target along x, and
			// any y or z difference is dropped.
			forwardVector.y = 0;
			forwardVector.z = 0;
			forwardVector.Normalize();

			// もし同一方向を向いていたら、回転しないように調整
			const float MIN = 0.00001f;
			// When both objects share the same x, normalizing gives a zero vector, so the reversed
			// current facing is used instead to give LookRotation a direction.
			if( forwardVector.sqrMagnitude < MIN )
			{
				forwardVector = -CachedTransform.forward;
			}
	
			// オフセット設定
			targetPos.y = CachedTransform.position.y;
			// Example: target at x=5, this object at x=3 and linkOffset 1.5 give forward (-1,0,0)
			// and a new x of 3.5. The object keeps its own height and takes the target's z.
			CachedTransform.position =  forwardVector * AttackParam.SkillActionData.linkOffset + targetPos;

			// Looks back along the offset, so this object faces the held target.
			var rotate = Quaternion.LookRotation( -forwardVector );

			CachedTransform.localRotation = rotate;
		}
	}
}
