/*
 * Fires a bullet as BulletSkillAction does, then disposes itself at once. It plays its action
 * through StartDirectAction.
 */
namespace Griffon.ObjectState
{
	using UnityEngine;
	using GriffonData;

	/// <summary>
	/// レイピア用スキルアクション
	/// </summary>
	public class RapidSkillAction : BulletSkillAction
	{
		public RapidSkillAction( BattleData battleData )
			: base( battleData )
		{

		}

		public override void onCollisionAppear(CRITERION_TYPE type , Vector3 offset , float time , float width , float height , int id)
		{
			base.onCollisionAppear(type , offset , time , width , height , id);
			// Disposal follows the first collision, so each action fires one bullet.
			Dispose();
		}

		public override bool PlayAction( uint id )
		{
			return m_actionCtrl.StartDirectAction(id);
		}

	}
}
