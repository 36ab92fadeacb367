/*
 * Hit-reaction state: Restart reads the damage side from the extend data, Init plays DMG_B for
 * BACK and DMG_F for any other side, and waitMotionEnd ends the state once that action stops.
 */
using UnityEngine;

namespace Griffon.ObjectState
{
    // ダメージ
    public class Damage : ObjectStateBase
    {
		override public OBJECT_STATE StateType
		{
			get { return OBJECT_STATE.DAMAGE; }
		}
		
        public Damage() { }
		
		/// <summary>
		/// Filled by reference from the extend in Restart.
		/// </summary>
		private DAMAGE_SIDE m_side;
		private ACTION_ID m_actionID;
		
		override public void Restart(ObjectStateExtend extend)
		{
			// 方向を取得する。
			extend.GetDamage( ref m_side );
			SetUpdateFunction(Init);
		}

		override public void onStateEnd()
		{
            requestEndState();
        }

        // 初期化
        public void Init()
        {
            // 左右判定してアクションを再生する。
			m_actionID = (m_side == DAMAGE_SIDE.BACK) ? 
				ACTION_ID.DMG_B : ACTION_ID.DMG_F;
			PlayAction( m_actionID );
			SetUpdateFunction(waitMotionEnd);
        }
		
		// アクション終了待ち
		public void waitMotionEnd()
		{
			// アクションが終わったら待機に戻る。
			if( !IsPlayingAction() )
			{
				requestEndState();
			}
		}
    }
}
