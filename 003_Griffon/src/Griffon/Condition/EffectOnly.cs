/*
 * Conditions whose main job is visual. The constructor looks up the condition's visual data by ID
 * and takes its fixed effect as the loop effect. UpdateParam maps the current param to a visual
 * type, which selects the switchable effect and the status icon. Activate runs the base activation
 * first, then UpdateParam, then optionally starts a faint effect attached to the unit, and
 * Deactivate puts that effect to rest. Derived conditions reach these steps through the base
 * calls, so their UpdateParam overrides also run during activation.
 */
#pragma warning disable 1591
using UnityEngine;
using Griffon.ObjectState;

namespace Griffon.Condition
{
	public class EffectOnly : ConditionBase
	{
		/// <summary>
		/// The condition ID this instance reports as its type and uses to find its visual data.
		/// </summary>
		protected ConditionAction id;
		/// <summary>
		/// Visual data for id, or null when the database has no entry; in that case UpdateParam
		/// leaves the effect and icon untouched.
		/// </summary>
		protected GriffonData.ConditionVisualData visualData;
        /// <summary>
        /// Faint effect controller, set by the load callback in Activate and cleared in Deactivate.
        /// </summary>
        protected EffectController faintEffect;

        /// <summary>
        /// Result of GetVisualType: None clears the icon and switchable effect, Normal picks the
        /// first variant and Special the second.
        /// </summary>
        private enum VisualType
        {
            None = 0,
            Normal = 1,
            Special = 2,
        }

		public EffectOnly( BattleData myBattleData , ConditionAction _id ) : base( myBattleData )
		{
			id = _id;
			visualData = DatabaseAsset.GetInstance().GetConditionVisualData( id );
            if( visualData != null )
            {
                m_loopFxID = visualData.fixedEffectId;
            }
            else
            {
                // With no visual data the error is logged and the loop effect ID falls back to 0;
                // the log can call GetConditionType because id is already assigned.
                Logger.Error( "ConditionEffect : VusialData not found! : " + GetConditionType().ToString() );
                m_loopFxID = 0;
            }
		}

		protected override ConditionAction GetConditionType()
		{
			return id;
		}

		/// <summary>
		/// Activate the set condition.
		/// </summary>
		public override bool Activate( float time , BattleData fromBattleData , Vector3? damagePosition , float param )
		{
			// アクティベート処理完了できない場合抜ける
			if( ! base.Activate( time , fromBattleData , damagePosition , param ) ) {
				return false;
			}

			// Runs only after base activation succeeds, so the icon and switchable effect match
			// the activating param; a derived class's UpdateParam override runs here too.
			UpdateParam( param );

            // The faint effect is optional and is requested only when visual data exists and gives
            // a nonzero faint effect ID.
            if( visualData != null && visualData.faintEffectId != 0 )
            {
                var now = new EffectLoadNotification(battleData.effectOwner);
                // The effect loads asynchronously, so faintEffect stays null until this callback
                // runs. One that arrives after Deactivate is put to rest.
                now.OnResultController = (controller) =>
                {
                    if( !IsActive() && controller != null )
                    {
                        controller.OnDormancy();
                        return;
                    }
                    faintEffect = controller;
                };

                battleData.EffectRoot.CreateTransformEffectToController( visualData.faintEffectId , true,battleData.gameObject , now );
            }

			return true;
		}

        public override void Deactivate()
        {
            base.Deactivate();

            // Clearing the field after OnDormancy keeps a second Deactivate from resting the same
            // controller again.
            if( faintEffect != null )
            {
                faintEffect.OnDormancy();
                faintEffect = null;
            }
        }

        /// <summary>
        /// 状態異常のパラメータを更新する.
        /// </summary>
        /// <param name="param">引数</param>
        public override void UpdateParam( float param )
        {
            base.UpdateParam( param );
            // Without visual data only the base param update happens, and switchableEffectID and
            // IconName keep their previous values.
            if( visualData == null )
            {
                return;
            }
            // Example for a buff/debuff condition: param 150 gives Normal, so effectID[0] and
            // iconName; param 80 gives Special, so effectID[1] and iconName2; param 100 gives
            // None, so 0 and null.
            var visualType = GetVisualType( visualData , param );
            switchableEffectID = GetSwitchableEffectID( visualType , visualData.switchableEffectID );
            IconName = GetIconName( visualType , visualData.iconName , visualData.iconName2 );
        }

        /// <summary>
        /// Static form of the icon rule, so callers can get an icon from visual data and a param
        /// without an active condition; returns null when visualData is null.
        /// </summary>
        public static string GetIconName( GriffonData.ConditionVisualData visualData , float param )
        {
            if( visualData == null )
            {
                return null;
            }
            var visualType = GetVisualType( visualData , param );
            return GetIconName( visualType , visualData.iconName , visualData.iconName2 );
        }

        static string GetIconName( VisualType visualType , string iconName , string iconName2 )
        {
            switch( visualType )
            {
                case VisualType.Normal:
                    return iconName;
                case VisualType.Special:
                    return iconName2;
                case VisualType.None:
                default:
                    return null;
            }
        }

        /// <summary>
        /// Reads index 0 for Normal and index 1 for Special, so the array needs those entries
        /// whenever that visual type can occur.
        /// </summary>
        static int GetSwitchableEffectID( VisualType visualType , int[] effectID )
        {
            switch( visualType )
            {
                case VisualType.Normal:
                    return effectID[0];
                case VisualType.Special:
                    return effectID[1];
                case VisualType.None:
                default:
                    return 0;
            }
        }

        static VisualType GetVisualType( GriffonData.ConditionVisualData visualData , float param )
        {
            if( visualData == null )
            {
                return VisualType.None;
            }
            // Buff/debuff params are read around 100: above 100 is Normal, below 100 is Special,
            // and a value within float.Epsilon of 100 is None.
            if( ConditionController.isBuffDebuff( visualData.id ) )
            {
                // リストでのスキル説明に合わせる
                float diff = param - 100f;
                if( Mathf.Abs( diff ) < float.Epsilon )
                {
                    return VisualType.None;
                }
                else if( diff > 0f )
                {
                    return VisualType.Normal;
                }
                else
                {
                    return VisualType.Special;
                }
            }
            // Every other condition type is Normal, whatever its param.
            return VisualType.Normal;
        }
	}
}
