/*
 * Death state. Restart blocks attack and movement with ImmobilizedFlag bit 2 and reads the start
 * position, effect id and set-up flag from a DeadExtend. DeadStyleCheck then picks a path. Players
 * play the death actions, or skip to the loop when already set up, lose their collider and either
 * stay or vanish. Mobs without death acting show a break or explode effect and hide; mobs with
 * death acting animate first. Hidden mobs wait for the server's dead flag and then request
 * deletion. onStateEnd undoes the flag, collider and visibility changes.
 */
using UnityEngine;

namespace Griffon.ObjectState
{
    // 死亡
    public class Dead : ObjectStateBase
    {
		public const uint NoEffect = 0;
		
        override public OBJECT_STATE StateType {
			get{return OBJECT_STATE.DEAD;}
        }
		
		private Vector3 startPosition;

        private int deadEffectID;

		private bool isVanished = false;
		
		//死亡状態の初期化がなされたかどうか
		private bool isInitializeDead;

		override public void Restart(ObjectStateExtend _extend)
        {
			//死亡状態が初期化されたかどうかを無効にする
			this.isInitializeDead = false;

			// 引数の初期化
			this.isVanished = false;

			//初期は死亡時の攻撃・移動をできないように
			this.battleData.ImmobilizedFlag.On (2);

			// Other extend types leave startPosition and deadEffectID as they were;
			// isInitializeDead was already reset above.
			DeadExtend extend = _extend as DeadExtend;
			if( extend != null )
			{
				extend.GetPosition( out startPosition );
				deadEffectID = (int)extend.GetID();
			
				//死亡状態が初期化されたかどうかを取得
				this.isInitializeDead = extend.IsInitializeDead();
			}
			
			SetUpdateFunction( DeadStyleCheck );
        }

		override public void onStateEnd()
		{
			//死亡前に消滅していたら、戻す
			if(isVanished){
				CharaManager.SetVisible(gameObject,true);
			}
			
			//動かした時には戻す
			if (!battleData.IsMob) {
				gameObject.collider.enabled = true;
			}
			
			//ステータスを元に戻しておく。
			this.battleData.ImmobilizedFlag.Off (2);

            requestEndState();
        }

        // 初期化
        public void DeadStyleCheck()
        {
            battleData.StateCtrl.MoveVector = Vector3.zero;

            if (!battleData.IsMob)
            {
                if (!isInitializeDead)
                {
                    SetUpdateFunction(Init);
                }
                else
                {
                    SetUpdateFunction(WaitDeadStart);
                }
            }
            else
            {
                var mobData = battleData.mobData;
                if (mobData == null || !mobData.isDeathActing)
                {
                    // Destruction objects use Break, which places the effect without rotation;
                    // other mobs use Explode.
                    if (battleData.IsDestructionObject)
                    {
                        SetUpdateFunction(Break);
                    }
                    else
                    {
                        SetUpdateFunction(Explode);
                    }
                }
                else
                {
                    SetUpdateFunction(Init);
                }
            }
        }

        private void Break()
        {
            // An id of 0, as in NoEffect, means no effect; the object still vanishes.
            if (deadEffectID != 0)
            {
                // The position is read now, so the effect appears where the object broke whenever
                // the load finishes.
                Vector3 effectpos = CachedTransform.position;
                var loadNotification = new EffectLoadNotification(battleData.EffectRoot.effectOwner);
                loadNotification.OnResultGameObject = obj =>
                    {
                        if (obj != null)
                        {
                            obj.transform.position = effectpos;
                        }
                        else
                        {
                            Logger.Error("Destruction Effect Not Found :" + deadEffectID.ToString("d"));
                        }
                    };
                battleData.EffectRoot.CreateEffect(deadEffectID, false, loadNotification);
            }

            SetUpdateFunction(MobVanish);
        }

        public void Explode()
        {
            if (deadEffectID != 0)
            {
                Vector3 effectpos = CachedTransform.position;
                var loadNotification = new EffectLoadNotification(battleData.effectOwner);
                loadNotification.OnResultGameObject = obj =>
                    {
                        if (obj == null)
                            return;
                        // The effect is turned along the line from startPosition to where the
                        // object died.
                        Quaternion rotation = Quaternion.LookRotation(effectpos - startPosition);
                        obj.transform.rotation = rotation;
                        obj.transform.position = effectpos;
                    };
                battleData.EffectRoot.CreateEffect(deadEffectID, false, loadNotification);
            }
            SetUpdateFunction(MobVanish);
        }

        // 初期化
        public void Init()
        {
            // 消滅状態のキャラを個々で死亡時に出すためのif
			if( !battleData.IsMob ||
				!battleData.privateFlag.isSpecialDead ){
				// DEATH_SP is used only by mobs with isSpecialDead; players always get DEATH_ST.
				PlayAction(ACTION_ID.DEATH_ST);
            } else {
                PlayAction(ACTION_ID.DEATH_SP);
            }
            SetUpdateFunction(WaitDeadStart);
        }
		
		// アクション終了を待ち　ループへ
		public void WaitDeadStart()
		{
            if (!IsPlayingAction())
            {
                PlayAction(ACTION_ID.DEATH_LP);
				if( !battleData.IsMob )
				{
					// The collider stays off until onStateEnd, and players that vanish are shown
					// again there through isVanished.
					gameObject.collider.enabled = false;
					//PVPスタイルのときはすぐにキャラを消す
					//NPC戦も時間で消すように選択できるようにするため
					//ここをPVPスタイルの処理に限定する
					if( !GameMainObject.GetInstance().IsPvPStyleMode &&
                         !battleData.IsNpcPlayer )
					{
						SetUpdateFunction( DeadLoop );
					}
					else
					{
						SetUpdateFunction(Vanish);
					}
				}
				else
				{
					SetUpdateFunction(MobVanish);
				}
			}
		}
        
		private void Vanish()
		{
			CharaManager.SetVisible(gameObject,false);
			this.isVanished = true;
			SetUpdateFunction(DeadLoop);
		}
        
        //1度消したオブジェクトは戻さないのでサーバ消滅まで
        private void MobVanish()
        {
            // isVanished lets onStateEnd show the object again if the state ends before deletion.
            CharaManager.SetVisible(gameObject, false);
            this.isVanished = true;
            SetUpdateFunction(ObjectDeleteWaitFromServer);
        }
		
		//NWからの指示で消滅するのを待つ
		private void ObjectDeleteWaitFromServer()
		{
			// Deletion is requested once, when the server dead flag arrives; DeadLoop then does
			// nothing until the state ends.
			if( this.battleData.StateCtrl.isRecvServerDead ){
				CharaManager.GetInstance().RequestDelete(this.battleData.ObjectID);
				SetUpdateFunction(DeadLoop);
			}
		}
		
		// ループ状態
		public void DeadLoop()
		{

		}
    }
}
