/*
 * Base for timed status conditions on a BattleData character. A caller activates a condition with
 * a duration and parameter and calls Update each frame. Update counts the timer down, calls
 * Deactivate when it runs out, and runs the subclass's m_updateFunc while the condition is active.
 * Subclasses extend Activate and Deactivate by calling the base first. Deactivate raises
 * DeactivateEvent, and a nonzero m_loopFxID adds a looping effect on the character for the active
 * period.
 */
using System;
using UnityEngine;

namespace Griffon.Condition
{
    public abstract class ConditionBase : IDisposable
    {
        /// <summary>
        /// In seconds: 86400 is 24 hours, a duration long enough to act as no expiry.
        /// </summary>
        public static float infinityWaitTime = 86400.0f; //状態異常無限用に大きい値にする　24時間　１日有効なら十分だろう。


        public event Action<ConditionBase> DeactivateEvent;

        protected BattleData battleData { get; private set; }
        protected GameObject gameObject { get { return battleData.gameObject; } }

        protected bool m_isActive = false;
        protected float m_timer = 0.0f;
        protected int m_loopFxID = 0;
        protected EffectController m_loopFx = null;
        protected Action<float> m_updateFunc = null;

        public float ConditionParam { get; private set; }

        //影響を与えた原因のプレイヤー
        //原因が燃焼床等、プレイヤー不定の場合はNULL
        //原因が元気ビン等、不都合が起きないアイテムはNULLで良い
        public BattleData FromBattleData { get; private set; }

        public ConditionBase( BattleData myBattleData )
        {
            battleData = myBattleData;
        }


        /// <summary>
        /// 状態異常の効果対象者に付けられるエフェクトのID
        /// </summary>
        public virtual int switchableEffectID { get; protected set; }
        /// <summary>
        /// 状態異常アイコンの文字列キー
        /// </summary>
        public virtual string IconName { get; protected set; }

        /// <summary>
        /// 状態異常であるかを判定
        /// </summary>
        public virtual bool IsImmobilized() { return false; }

        /// <summary>
        /// 状態異常であるかを判定
        /// </summary>
        public virtual bool IsStationary() { return false; }

        //継承先では変更しない
        public void Update()
        {
            // A timer of zero or less never expires, so a condition activated with time 0 stays on
            // until Deactivate is called; e.g. time 2 with 0.5-second frames ends on the fourth
            // update.
            if( m_timer > 0.0f )
            {
                m_timer -= Time.deltaTime;
                if( m_timer <= 0 )
                {
                    Deactivate();
                }
            }

            //アクティブな場合のみアップデート
            if( IsActive() )
            {
                // On the frame the timer runs out Deactivate comes first, so the update function
                // does not run on that frame.
                OnUpdate();
            }
        }

        //アクティブな場合のみアップデート
        protected void OnUpdate()
        {
            if( m_updateFunc != null )
            {
                m_updateFunc( Time.deltaTime );
            }
        }

        //アクティブか
        public bool IsActive()
        {
            return m_isActive;
        }

        protected abstract ConditionAction GetConditionType();

        //アクティブ化可能か
        public virtual bool CanActivate( float param, BattleData fromBattleData )
        {
            // The base requires only a character; subclasses add their own checks on top of this
            // one.
            return battleData != null;
        }

        //アクティブ化
        public virtual bool Activate( float time, BattleData fromBattleData, Vector3? damagePosition, float param )
        {
            if( !CanActivate( param, fromBattleData ) )
            {
                return false;
            }

            m_isActive = true;
            m_timer = time;
            ConditionParam = param;
            FromBattleData = fromBattleData;

            // The loop effect is requested after the active flag is set, so its load callback sees
            // the condition as active.
            CreateLoopEx();

            return true;
        }

        public virtual void UpdateParam( float param )
        {
            ConditionParam = param;
        }

        public virtual void Deactivate()
        {
            m_isActive = false;
            m_timer = 0.0f;
            DestroyLoopFx();

            //アクティブ状態で削除時
            if( DeactivateEvent != null )
            {
                // Raised on every Deactivate call, including expiry and Dispose of an active
                // condition.
                DeactivateEvent( this );
            }
        }

        //強制削除
        public virtual void Dispose()
        {
            // An inactive condition is disposed without raising DeactivateEvent.
            if( IsActive() )
            {
                Deactivate();
            }
        }

        protected void CreateLoopEx()
        {
            // With no effect ID set nothing is created; otherwise any previous effect is released
            // before the new one is requested.
            if( m_loopFxID != 0 )
            {
                DestroyLoopFx();

                EffectLoadNotification notification = new EffectLoadNotification( battleData.effectOwner );
                notification.OnResultController = ( EffectController obj ) =>
                {
                    // The effect arrives through this callback, so m_loopFx stays null until
                    // loading finishes. One that arrives after Deactivate is put to rest.
                    if( !IsActive() && obj != null )
                    {
                        obj.OnDormancy();
                        return;
                    }
                    m_loopFx = obj;
                };
                battleData.EffectRoot.CreateTransformEffectToController( m_loopFxID, true, gameObject, notification );
            }
        }

        protected void DestroyLoopFx()
        {
            if( m_loopFx == null )
            {
                return;
            }

            m_loopFx.OnDormancy();
            m_loopFx = null;
        }
    }
}
