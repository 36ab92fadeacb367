/*
 * Knock-back state: the object flies on a parabola for the move time while being pushed
 * horizontally, then lies down for the rigid time. Restart splits speed into horizontal and
 * vertical velocity by angle and direction. MoveTo sets height from the elapsed move time and
 * steps through the flight actions. WaitEnd plays the landing and getting-up actions. onStateEnd
 * puts the object back at height 0.
 */
using UnityEngine;

//吹っ飛ぶ
namespace Griffon.ObjectState
{
    public class BlowOff : ObjectStateBase
    {
        float remainTime = 0f;
        Vector3 velocityH;
        float velocityV;
        float moveTime;
        float rigidTime;
        float downEndMotionTime;
        float gravity = 9.8f;
        override public OBJECT_STATE StateType
        {
            get { return OBJECT_STATE.BLOWOFF; }
        }

        public BlowOff() { }

        override public void Setup()
        {
            downEndMotionTime = battleData.ActionCtrl.GetMotionTime(ACTION_ID.DOWN_ED);
        }

        override public void Restart(ObjectStateExtend extend)
        {
            // extend must not be null here; remainTime covers both phases, and MoveTo subtracts
            // rigidTime to get the flight time left.
            remainTime = extend.GetMoveTime() + extend.GetRigidTime();
            velocityH = extend.GetDirection() * (extend.GetMoveSpeed() * Mathf.Cos(extend.GetAngle()));
            velocityV = extend.GetMoveSpeed() * Mathf.Sin(extend.GetAngle());
            moveTime = extend.GetMoveTime();
            rigidTime = extend.GetRigidTime();
            if (moveTime != 0)
            {
                // Gravity is chosen so the arc returns to height 0 exactly at moveTime: with
                // velocityV 4 and moveTime 2, gravity is 4, the peak is 2 at t=1 and height is 0
                // at t=2. With moveTime 0 the previous value, 9.8 at first, is kept.
                gravity = velocityV / (moveTime / 2);
            }
            SetUpdateFunction(Init);
        }

        override public void onStateEnd()
        {
            if (gameObject != null)
            {
                var pos = CachedTransform.position;
                pos.y = 0;
                CachedTransform.position = pos;
            }
            requestEndState();
        }

        // 初期化
        public void Init()
        {
            PlayAction(ACTION_ID.BLOWOFF_START);
            SetUpdateFunction(MoveTo);
        }

        // 吹っ飛ぶ
        public void MoveTo()
        {
            battleData.MoveCtrl.UpdateForceMove(velocityH);
            remainTime -= Time.smoothDeltaTime;
            float restOfMoveTime = Mathf.Max(0f, remainTime - rigidTime);
            float current = (moveTime - restOfMoveTime);
            Vector3 pos = CachedTransform.position;
            pos.y = velocityV * current - (gravity * (current * current) / 2);
            CachedTransform.position = pos;

            // restOfMoveTime counts down from moveTime to 0. At 0 the landing action starts. While
            // more than half remains, MID follows START. Once under half, a still-playing START or
            // MID is replaced by DOWN_ST, with the remaining flight time as the second argument.
            if (restOfMoveTime <= 0)
            {
                PlayAction(ACTION_ID.BLOWOFF_END, 0);
                SetUpdateFunction(WaitEnd);
            }
            else if (restOfMoveTime > moveTime * 0.5f)
            {
                if (IsPlayingAction(ACTION_ID.BLOWOFF_START) == false && IsPlayingAction(ACTION_ID.BLOWOFF_MID) == false)
                {
                    PlayAction(ACTION_ID.BLOWOFF_MID);
                }
            }
            else if (IsPlayingAction(ACTION_ID.BLOWOFF_START) || IsPlayingAction(ACTION_ID.BLOWOFF_MID))
            {
                PlayAction(ACTION_ID.DOWN_ST, restOfMoveTime);
            }
        }

        // 終了待ち
        public virtual void WaitEnd()
        {
            remainTime = Mathf.Max(0f, remainTime - Time.smoothDeltaTime);
            if (IsPlayingAction(ACTION_ID.BLOWOFF_END))
            {
                battleData.MoveCtrl.UpdateForceMove(velocityH);
            }
            // DOWN_ED starts when the remaining rigid time equals its motion length, so it ends as
            // the time runs out; while fainting, or before that point, DOWN is replayed whenever
            // nothing is playing.
            if (remainTime <= downEndMotionTime && !battleData.ConditionCtrl.IsActiveFaint())
            {
                if (!IsPlayingAction(ACTION_ID.DOWN_ED))
                {
                    PlayAction(ACTION_ID.DOWN_ED);
                }
            }
            else if (!IsPlayingAction())
            {
                PlayAction(ACTION_ID.DOWN);
            }
        }
    }
}
