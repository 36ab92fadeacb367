/*
 * Refires its action whenever it stops playing, until the workTime accumulated from frame deltas
 * reaches the step's limitTime. OnLoopFinish then clears isLooping, which makes IsDone true.
 */
namespace Griffon.ObjectState
{
	using UnityEngine;
	using Game.Manager;
		
	/// <summary>
	/// ループタイプのスキルアクション
	/// </summary>
	public class LoopSkillAction : SkillAction
	{
		public LoopSkillAction( BattleData battleData ) 
		: base( battleData )
		{
			// 即ループするスキル
			isLooping = true;
		}

		/// <summary>
		/// スキルハッシュのセット時にループ時間の設定を行う
		/// </summary>
		/// <param name="attackParam"></param>
		public override void SetAttackParam ( AttackParameter attackParam )
		{
			base.SetAttackParam ( attackParam );
			// SetAttackParam must run before updates; otherwise limitTime stays 0 and the first
			// update finishes the loop.
			limitTime = attackParam.SkillActionData.limitTime;
		}

		public override void onUpdate ()
		{
			base.onUpdate ();

			if( isLooping == false )
				return;

			// 処理時間の加算
			workTime += Time.deltaTime;

			// 処理終了時間を貯えたら終了
			if( limitTime <= workTime )
			{
				OnLoopFinish();
			}
			else if( IsPlayingAction() == false )
			{
				// 再度発射
				FireSkillAction();
			}
		}

		/// <summary>
		/// 終了しているか
		/// </summary>
		/// <returns></returns>
		public override bool IsDone()
		{
			return ( false == isLooping );
		}
		
		/// <summary>
		/// ループ終了時メソッド
		/// カウンタータイプのようにループの延長を設定するような場合はオーバーライドしてください
		/// </summary>
		protected virtual void OnLoopFinish()
		{
			isLooping = false;
		}

		private bool isLooping;// 処理が終了しているか
		private float limitTime;// ループ処理の継続時間
		private float workTime;// ループ処理が継続してからの処理時間
	}
}
