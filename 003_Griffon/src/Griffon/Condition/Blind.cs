/*
 * Blind condition that shows a darkness effect on the UI camera for the player's own character
 * only, keeping the effect over the character on screen. Activate prepares the ShowUIEffect
 * iterator and sets m_updateFunc; ConditionBase.Update then calls OnConditionUpdate each frame,
 * which steps the iterator by hand and repositions the effect. The iterator waits for an
 * appearance effect to load and finish, then loads a persistent effect into blindEffect.
 * Deactivate puts the current effect to rest and shows a vanishing effect at its last position.
 */
using System.Collections;
using UnityEngine;

namespace Griffon.Condition
{
    public class Blind : EffectOnly
    {
        global::EffectRootController effectRoot;    // エフェクトルート参照用
        global::EffectController blindEffect;       // 暗闇エフェクト参照用
        IEnumerator effectFunc;                     // エフェクト処理用
        Camera mainCamera;                          // メインカメラ参照用
        Camera uiCamera;                            // UIカメラ参照用

        public Blind( BattleData myBattleData )
            : base( myBattleData, ConditionAction.BLIND )
        {
        }

        /// <summary>
        /// Other characters still get the condition but no UI effect and no update function.
        /// </summary>
        private bool isSelfCharacter()
        {
            return battleData != null &&
                   CharaManager.IsSelfObjectID( battleData.ObjectID );
        }

        public override bool Activate( float time, BattleData fromBattleData, Vector3? damagePosition, float param )
        {
            if( !base.Activate( time, fromBattleData, damagePosition, param ) )
            {
                return false;
            }

            // 自身のキャラクターの場合表示する
            if( isSelfCharacter() )
            {
                // エフェクトルートを参照取得しておく
                if( effectRoot == null )
                {
                    // These references are looked up once and reused on later activations.
                    effectRoot = EffectRootController.FindEffectRoot();
                }
                // メインカメラを参照取得しておく
                if( mainCamera == null )
                {
                    mainCamera = CameraUtil.FindMainCamera();
                }
                // UIカメラを参照取得しておく
                if( uiCamera == null )
                {
                    uiCamera = CameraUtil.FindCameraFromName( "UICamera" );
                }
                // エフェクト処理用関数を実行状態にしておく
                effectFunc = ShowUIEffect();
                // 更新処理関数を登録しておく
                m_updateFunc = OnConditionUpdate;
            }
            return true;
        }

        // 状態を解除
        public override void Deactivate()
        {
            base.Deactivate();

            // プレイヤーキャラクターの場合には、消去エフェクトを生成
            Vector3 position = Vector3.zero;
            // エフェクト関連の削除処理。位置も取得しておく
            if( blindEffect != null )
            {
                position = blindEffect.transform.localPosition;
                blindEffect.OnDormancy();
                blindEffect = null;
            }

            // 自身のキャラクターの場合、暗闇エフェクトを消滅状態を表示させる
            if( isSelfCharacter() )
            {
                // The vanishing effect goes to the blind effect's last local position, or to zero
                // when none had loaded yet.
                effectRoot.CreateEffect( 40000184, false, position, null );
            }

            // エフェクト処理用関数の実行状態を解除しておく
            effectFunc = null;
        }

        // 状態更新時に呼ばれる処理
        private void OnConditionUpdate( float time )
        {
            if( !IsActive() )
            {
                return;
            }
            // エフェクト用処理が設定されている場合実行処理を行う
            if( effectFunc != null &&
                effectFunc.MoveNext() == false )
            {
                // Stepping the iterator once per update takes the place of a Unity coroutine, so
                // the sequence advances only while the condition is being updated.
                effectFunc = null;
            }

            // 暗闇エフェクトが設定されている場合、
            if( blindEffect != null &&
                mainCamera != null  &&
                uiCamera != null )
            {
                // キャラクターの座標
                Vector3 pos = battleData.transform.position;
                // The target point is raised by the character's height; e.g. a character at y 0
                // with Height 1.8 uses y 1.8.
                pos.y += battleData.Height;

                // カメラに合わせてUIカメラの座標を調整
                Vector3 cameraWorldPos = mainCamera.WorldToScreenPoint( pos );
                // The main camera's screen point is turned back into world space through the UI
                // camera, and the effect's existing z is kept so its depth does not change.
                Vector3 uiWorldPos = uiCamera.ScreenToWorldPoint( cameraWorldPos );
                uiWorldPos.z = blindEffect.transform.localPosition.z;
                blindEffect.transform.localPosition = uiWorldPos;
            }
        }

        // UIエフェクトのコルーチン
        private IEnumerator ShowUIEffect()
        {
            // この処理を実行している関数を保持しておく
            IEnumerator ownerFunc = effectFunc;
            // エフェクト生成通知
            EffectLoadNotification notify = new EffectLoadNotification( battleData.effectOwner );
            // エフェクト受け取りコールバックを設定する
            notify.OnResultController = ( EffectController obj ) =>
            {
                // 受け取ったエフェクト情報を保存しておく
                blindEffect = obj;
                // エフェクトの受け取りが完了したら通知を無効にする
                notify = null;
            };

            // 暗闇登場エフェクトを生成
            effectRoot.CreateEffectToController( 40000183, false, Vector3.zero, notify );

            // エフェクトの受け取りが完了するまで待機
            while( notify != null )
            {
                // The load callback sets notify to null, so this loop waits a frame at a time
                // until the result arrives.
                yield return null;
            }
            // エフェクトの生成に成功していない場合は処理を終了
            if( blindEffect == null )
            {
                // A failed load ends the sequence, so no persistent effect follows.
                yield break;
            }
            // 登場エフェクトが再生中の場合は待機
            while( blindEffect.isPlaying() )
            {
                // The persistent effect is requested only after the appearance effect stops
                // playing.
                yield return null;
            }

            // エフェクト生成通知
            notify = new EffectLoadNotification( battleData.effectOwner );
            // コールバック先を作り直しおく
            notify.OnResultController = ( EffectController obj ) =>
            {
                // ownerFunc was read when the iterator first ran, after Activate had already
                // stored it in effectFunc, so it is this same iterator. A mismatch means
                // Deactivate cleared effectFunc or a later Activate replaced it, and the late
                // effect is then put to rest instead of being kept.
                if( effectFunc != ownerFunc )
                {
                    // 既に解除済みの場合は受け取ったエフェクトを休止させる
                    if( obj != null )
                    {
                        obj.OnDormancy();
                    }
                    notify = null;
                    return;
                }
                // This replaces the appearance effect held in blindEffect.
                blindEffect = obj;
                notify = null;
            };
            // 持続エフェクトを生成
            effectRoot.CreateEffectToController( 40000182, true, Vector3.zero, notify );

            // エフェクトの受け取りが完了するまで待機
            while( notify != null )
            {
                yield return null;
            }

            // コルーチン終了
            yield break;
        }

    }
}
