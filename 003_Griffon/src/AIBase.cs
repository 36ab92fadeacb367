/*
 * Drives one mob's AI as a Unity component that works on the BattleData of the same GameObject.
 * Each Update picks a target on a timer and runs a single AIActionBase until it reports it is
 * done. OnActiveActionEnd then calls EnemyAttack or EnemyStandby, which derived classes override
 * to queue the next action through the Activate* helpers. A per-character hate list is raised by
 * damage, conditions and registered hate controls, and the whole list is sent to the server
 * whenever an entry changes. The IsNearest* and IsHatePeak* predicates share best-so-far fields
 * that InitUpdateTarget resets at the start of each choice round, so they only give meaningful
 * answers when UpdateTarget calls them as the target predicate. Start subscribes to controller and
 * network events, and OnDestroy removes those subscriptions again.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Collections;
using System.Linq;

using AI;
using Game.Manager;

using Solleren.Griffon.Network;
using Griffon.mission_protocol;
using DAMAGE_DATA = GriffonData.DAMAGE_DATA;


using Object = UnityEngine.Object;


//-------------------------------------------------

public class AIBase : MonoBehaviour
{
	/// <summary>
	/// Upper clamp applied separately to volatilizeHate in AddHate and to staticHate in
	/// AddStaticHate, so an entry's GetTotalHate can reach twice this value.
	/// </summary>
	private const int HateMax = 500;
	// As the amount of a range hate rule: raise only the hate a target already holds.
	public const int HATE_UPDATE_ONLY_HIT_IF_EXIST_HATE_TARGET = -1;

	// 追跡対象
	public float m_gaurdRange = 3.0f;
	/// <summary>
	/// When this is null, IsInGaurdTargetRange and IsHatePeak_GaurdCharacterForRange both return
	/// false; m_gaurdRange is compared against Vector3.Distance in world units.
	/// </summary>
	public GameObject m_gaurdTarget;
	
	/// <summary>
	/// Other AIBase instances add handlers here through SetLeaderOrder after finding this mob as
	/// their leader, and remove them in their own OnDestroy.
	/// </summary>
	public System.Action<int> orderActiveAction;
	/// <summary>
	/// A leader subscribes its OnReceiveMinionReport here through SetMinionsReportListener or
	/// CheckAndSetMinionReportListener; ReportLeader invokes it with this instance and an id.
	/// </summary>
	public System.Action<AIBase,int> reportAction;
	/// <summary>
	/// Names stored by SetMinionsReportListener so that mobs appearing later can still be hooked;
	/// null means no minion listening was requested.
	/// </summary>
	private string[] reporterMinionsAIName;
	/// <summary>
	/// Kept after SetLeaderOrder so that OnDestroy can unsubscribe from the same leader.
	/// </summary>
	private BattleData leader;
	
	//--------------------------
	/// <summary>
	/// 停止状態
	/// </summary>
	private bool _pause;
	
	/// <summary>
	/// Holds at most one entry per object id, because entries are only created by GetHateData after
	/// a failed lookup. RemoveHate drops entries on death notifications, and ResetHate clears them
	/// all. Every lookup is a linear search.
	/// </summary>
	private List<HateData> m_hateList = new List<HateData>();

	/// <summary>
	/// The one action that Update and FixedUpdate step. It is null only briefly, between a finished
	/// action being disposed and either OnActiveActionEnd or the fallback wait replacing it.
	/// </summary>
	private AIActionBase m_activeAction;

	/// <summary>
	/// The action set aside while Pause is true; it is restored, not restarted, when Pause goes
	/// back to false.
	/// </summary>
	private AIActionBase m_pauseAction;

	/// <summary>
	/// Countdown in seconds to the next target choice round. It starts at 0, so the first Update
	/// already goes below zero and chooses a target at once.
	/// </summary>
	private float m_choiceUpdateTime;

	// AI用拡張
	private float m_choiceUpdatePitch = 0.5f;
	/// <summary>
	/// Tried first in each choice round; a non-null result becomes TargetObject and the predicate
	/// scan is skipped.
	/// </summary>
	private Func<BattleData> conditionChoiceTarget;
	/// <summary>
	/// Predicate run over every living character in a choice round. The last character for which it
	/// returns true becomes TargetObject.
	/// </summary>
	private Func<BattleData, bool> m_choiceTarget;
	
	/// <summary>
	/// Countdown for UpdateSearchEnemy, paced by m_enemySearchPitch (0.5 s by default).
	/// </summary>
	private float m_enemySearchTime;
	/// <summary>
	/// Result of the last UpdateSearchEnemy search; DeleteCharaCB clears it when that character is
	/// deleted.
	/// </summary>
	private GameObject m_searchEnemy;
	private float m_enemySearchPitch = 0.5f;

	/// <summary>
	/// Refreshed by UpdateTarget on every frame that has a target. When the target is lost, the
	/// last value is kept rather than reset.
	/// </summary>
	public float m_targetDistance = float.MaxValue;
	/// <summary>
	/// Offset from this unit to the target (target minus self), used by the IsInTargetRange_* and
	/// GetAbsTargetVector helpers.
	/// </summary>
	public Vector3 m_targetVector = Vector3.zero;

	// AI用拡張
	private uint m_peakHate;
	/// <summary>
	/// Best totals seen so far in the current choice round by the player-priority predicate: one
	/// for players and one for everything else. Both start at TolerateHate.
	/// </summary>
	private uint m_peakHateForPlayer;
	private uint m_peakHateForOther;
	
	/// <summary>
	/// Running minimum used by the IsNearest* predicates; it is reset to float.MaxValue at the
	/// start of each choice round.
	/// </summary>
	public float m_nearestDistance = float.MaxValue;
	/// <summary>
	/// Separate running minimum for player candidates in IsHealMobOrTargetPlayer and
	/// IsNearestMobOrPlayer.
	/// </summary>
	public float m_nearestPlayerDistance = float.MaxValue;
	
	// ルート移動関連
	public RouteMoveControl routeMoveControl;

	/// <summary>
	/// Added in Start; the AddUpdateHate* helpers register controls on it, so they must run after
	/// Start.
	/// </summary>
	private AIHateComponent hateComp;
	
	// デバッグ用
	public AIACTION m_nowAction;
	
	//-------------------------------
	// AIActionをMonoに内包して開こう！
	// = 必要に応じて本物を呼ぶのもOKということ
	protected AIWait m_defaultWaitAI = new AIWait(0.5f);
	/// <summary>
	/// Action instances are kept and reinitialised by the Activate* helpers instead of being
	/// allocated on each activation.
	/// </summary>
	protected AIWait m_waitAI = new AIWait(1f);
	protected AISkillAttack m_skillAttackAI = new AISkillAttack();
	protected AISkillAttackAsIs m_skillAttackAsIsAI = new AISkillAttackAsIs();
	protected AIAlignAxis m_alignAxisAI = new AIAlignAxis(AIAlignAxis.ALIGNAXIS.AXIS_Z);
	protected AIApproach m_approachAI = new AIApproach(1f, 1f);
	protected AIMove m_moveAI = new AIMove();
	protected AIMoveBackwards m_movBackwardsAI = new AIMoveBackwards();
	protected AIKeepRange m_keepRangeAI = new AIKeepRange();
	protected AIApproachPoint m_approachPointAI = new AIApproachPoint();
	
	//----------------------------
	protected Func<BattleData, bool> ChoiceTargetFunction {
		// Write-only; derived classes install a predicate such as IsNearestPlayer or IsHatePeak
		// here.
		set { m_choiceTarget = value; }
	}
	
	/// <summary>
	/// Start assigns DefaultConditionChoiceTarget here, replacing any value set earlier.
	/// </summary>
	protected Func<BattleData> ConditionChoiceTargetFunction {
		get { return conditionChoiceTarget; }
		set { conditionChoiceTarget = value; }
	}
	
	public float TargetDistance {
		get { return m_targetDistance; }
	}
	
	/// <summary>
	/// Seconds between target choice rounds; the default is 0.5.
	/// </summary>
	protected float ChoiceUpdatePitch {
		set { m_choiceUpdatePitch = value; }
	}

	/// <summary>
	/// Seconds between UpdateSearchEnemy searches; the default is 0.5.
	/// </summary>
	protected float EnemySearchPitch {
		set { m_enemySearchPitch = value; }
	}
	
	protected GameObject GetSearchEnemy() {
		return m_searchEnemy;
	}
	
	/// <summary>
	/// Returns 0 until Start has fetched battleData.
	/// </summary>
	protected int GetHP() {
		if (null == battleData) {
			return 0;
		}

		return battleData.NowHp;
	}

	protected int GetMaxHP() {
		if (null == battleData) {
			return 0;
		}

		return battleData.MaxHp;
	}
	
	protected int GetHpRate() {
		if (null == battleData) {
			return 0;
		}

		// Integer percentage, truncated: NowHp 333 of MaxHp 1000 gives 33.3, which becomes 33.
		return (int)(((float)battleData.NowHp / (float)battleData.MaxHp) * 100);
	}
	
	protected int GetHpRateForAddDamage(uint damage) {
		if (null == battleData) {
			return 0;
		}

		// Percentage that would remain after taking damage. For example, NowHp 800, MaxHp 1000 and
		// damage 300 give 500 / 1000 × 100 = 50.
		return (int)(((float)(battleData.NowHp - damage) / (float)battleData.MaxHp) * 100);
	}

	protected AIACTION NowAction {
		get {
			// Reports AIACTION.NONE when no action is assigned.
			if (null != m_activeAction) {
				return m_activeAction.Type();
			}

			return AIACTION.NONE;
		}
	}

	protected bool IsActiveDone() {
		return (null == m_activeAction);
	}
	
	/// <summary>
	/// Target predicate that accepts living non-NPC players other than self, and each acceptance
	/// lowers m_nearestDistance. Since the last true result wins in UpdateTarget, the nearest
	/// player ends up chosen. For example, candidates at 8, 5 and 6 units return true, true and
	/// false, leaving the one at 5. An equal distance also passes, so the later of two equally near
	/// players wins.
	/// </summary>
	protected bool IsNearestPlayer(BattleData targetBattleData) {

		if (null == targetBattleData) {
			return false;
		}
		if (targetBattleData.gameObject == gameObject) {
			return false;
		}
		if (targetBattleData.IsPlayer == false) {
			return false;
		}
		if(((PlayerBattleData)targetBattleData).PlayerInformation.playertype == 1/*NPC*/){
			return false;
		}
		float distance = Vector3.Distance(CachedTransform.position, targetBattleData.CachedTransform.position);
		if (m_nearestDistance < distance) {
			return false;
		}
		m_nearestDistance = distance;
		return true;
	}

	protected bool IsNearestMob(BattleData battleTargetData) {
        // There is no null check here; UpdateTarget already skips null and dead entries before
        // calling the predicate.
        if (battleTargetData.cantHateTarget) {
            return false;
        }
		if (battleTargetData.IsDead) {
			return false;
		}
		
		// Only other characters whose ObjectType is Mob are measured.
		if (battleTargetData.gameObject == gameObject || ObjectType.Mob != battleTargetData.ObjectType) {
			return false;
		}
		float distance = Vector3.Distance(CachedTransform.position, battleTargetData.CachedTransform.position);
		if (m_nearestDistance < distance) {
			return false;
		}
		
		m_nearestDistance = distance;
		return true;
	}
	
	/// <summary>
	/// Like IsNearestMob but without the self test; it accepts any living, hateable Mob regardless
	/// of team.
	/// </summary>
	protected bool IsNearestMobForNpc(BattleData battleTargetData) {
		
		if (null == battleTargetData) {
			return false;
		}
		if (ObjectType.Mob == battleTargetData.ObjectType) {
            if (battleTargetData.cantHateTarget) {
                return false;
            }
			if (battleTargetData.IsDead) {
				return false;
			}
			float distance = Vector3.Distance(CachedTransform.position, battleTargetData.CachedTransform.position);
			if (m_nearestDistance < distance) {
				return false;
			}
			m_nearestDistance = distance;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Only candidates within 10 units are considered. Players on a different team update
	/// m_nearestPlayerDistance and pass only while no mob has been recorded. Same-team mobs below
	/// 70% HP become the new nearest mob: with MaxHp 1000 the cut-off is 700, so 699 passes and 700
	/// fails. A qualifying mob therefore replaces any player picked earlier in the round, and it
	/// also blocks later players. A candidate that is neither player nor mob, within 10 units,
	/// passes.
	/// </summary>
	protected bool IsHealMobOrTargetPlayer(BattleData targetBattleData) {
		if (null == targetBattleData) {
			return false;
		}
		
		// 相手が自分なら false
		if (targetBattleData.gameObject == gameObject) {
			return false;
		}
		
		// 相手が破壊可能オブジェクトなら false
		if (targetBattleData.IsDestructionObject) {
			return false;
		}
		
		// 距離の近い方優先
		float distance = Vector3.Distance(CachedTransform.position, targetBattleData.CachedTransform.position);
		if (distance < 10.0f) {
			
			if (targetBattleData.IsPlayer) {
				
				// 友軍以外は false
				if (battleData.TeamId == targetBattleData.TeamId) {
					return false;
				}

				// ヘイトアクションで引き寄せられない
				if (targetBattleData.cantHateTarget) {
					return false;
				}

				if (m_nearestPlayerDistance < distance) {
					return false;
				}
				
				// 一番近いプレイヤーを記録
				m_nearestPlayerDistance = distance;

				// 自分にプレイヤーは割り当てない
				if (m_nearestDistance != float.MaxValue) {
					return false;
				}
				
			} else if (targetBattleData.IsMob) {
				
				// 敵対勢力か
				if (battleData.TeamId != targetBattleData.TeamId) {
					return false;
				}
				
				// 死体なら false
				if (targetBattleData.IsDead) {
					return false;
				}
				
				// ヘイト条件
				// 体力が0.7以下のモンスター
				if (targetBattleData.NowHp >= (int)(0.7f * (float)targetBattleData.MaxHp)) {
					return false;
				}

				if (m_nearestDistance < distance) {
					return false;
				}
				
				// 一番近い敵を記録
				m_nearestDistance = distance;

			}
			
			
			
		} else {
			return false;
		}
		
		return true;
	}

	/// <summary>
	/// Enemy mobs and players within 10 units compete on m_nearestDistance and win outright.
	/// Same-team candidates only record m_nearestPlayerDistance, and they pass only while no enemy
	/// closer than 10 units has been recorded. So an enemy found anywhere in the round overrides a
	/// same-team pick. A player whose playertype isn't 0 keeps distance float.MaxValue, so on
	/// another team it always fails the 10-unit test.
	/// </summary>
	protected bool IsNearestMobOrPlayer(BattleData targetBattleData) {
		if (null == targetBattleData) {
			return false;
		}

		// 相手が自分なら false
		if (targetBattleData.gameObject == gameObject) {
			return false;
		}
		
		// 相手が破壊可能オブジェクトなら false
		if (targetBattleData.IsDestructionObject) {
			return false;
		}
		
		float distance = float.MaxValue;

		if (targetBattleData.IsPlayer) {

			// 種類が NPC なら false
			if (((PlayerBattleData)targetBattleData).PlayerInformation.playertype == 0/*PLAYER*/) {
				
				// 距離
				distance = Vector3.Distance(CachedTransform.position, targetBattleData.CachedTransform.position);
			}

		} else if (targetBattleData.IsMob) {

			// 敵対勢力か
			if (battleData.TeamId == targetBattleData.TeamId) {
				return false;
			}
			
			// 死体なら false
			if (targetBattleData.IsDead) {
				return false;
			}
			
			// ヘイトアクションで引き寄せられない
			if (targetBattleData.cantHateTarget) {
				return false;
			}
			
			// 距離
			distance = Vector3.Distance(CachedTransform.position, targetBattleData.CachedTransform.position);
		}

		// 自分の小隊
		if (battleData.TeamId == targetBattleData.TeamId) {
			if (m_nearestPlayerDistance < distance) {
				return false;
			}

			// 一番近いプレイヤーを記録
			m_nearestPlayerDistance = distance;
		}
		else {
			// 距離の近い方優先
			if (distance < 10.0f) {
				if (m_nearestDistance < distance) {
					return false;
				}

				// 一番近い敵を記録
				m_nearestDistance = distance;
				return true;
			}
			else {
				return false;
			}
		}

		// 自分にプレイヤーは割り当てない
		if (m_nearestDistance < 10.0f) {
			return false;
		}

		return true;
	}
	
	/// <summary>
	/// 自分が管理者だった場合
	/// </summary>
	protected bool IsSelfPlayer(BattleData battleObject)
	{
		// 自分が管理者なら true
		if (battleObject.gameObject.Equals( Game.Manager.ManagerBase<CharaManager>.GetInstance().SelfObject)) {
			return true;
		}
		
		return false;
	}
	
	// ----------
	
	/// <summary>
	/// ヘイトが出ている
	/// </summary>
	protected bool IsHatePeak(BattleData targetBattleData)
	{
		// A candidate must hold hate strictly above m_peakHate, which starts at TolerateHate, so
		// on equal totals the earlier candidate keeps the target. For example, with TolerateHate
		// 0, A at 30 and B at 30: A returns true and B fails the >= test, so A stays the target.
		if (targetBattleData.cantHateTarget) {
			return false;
		}
		if (battleData.TeamId == targetBattleData.TeamId) {
			return false;
		}

		HateData hate =  m_hateList.FirstOrDefault(x => x.objectid == targetBattleData.ObjectID);
		if (null == hate) {
			return false;
		}
		if (m_peakHate >= hate.GetTotalHate()) {
			return false;
		}
		m_peakHate = hate.GetTotalHate();
		return true;
	}

	protected bool IsHatePeak_GaurdCharacterForRange(BattleData battleTargetData)
	{
		// Range is measured from the guard target to the candidate, not from this unit.
		if (null == m_gaurdTarget) {
			return false;
		}
		
		Vector3 pos = m_gaurdTarget.transform.position;
		float distance = Vector3.Distance(pos, battleTargetData.CachedTransform.position);
		if (m_gaurdRange < distance) {
			return false;
		}
		return IsHatePeak(battleTargetData);
	}
	
	/// <summary>
	/// プレイヤーを優先して敵として扱う
	/// 敵としてプレイヤー1,プレイヤー2,敵1,敵2があった時★
	/// プレイヤー1,プレイヤー2にのみヘイトがある場合は
	/// 同じプレイヤー1,プレイヤー2を優先して狙う(ヘイトがあるので)
	/// プレイヤー1,プレイヤー2にヘイトが一切ない★場合は
	/// プレイヤー1に敵のヘイトがあれば知覚できる、
	/// または、強敵としてプレイヤー1がプレイヤー1は敵1,敵2のヘイトを持っていて
	/// プレイヤー1に敵から見えていた場合に狙う
	/// 上記に当てはまる場合は
	/// プレイヤー1 = プレイヤー2
	/// 敵Lv1 = プレイヤー(Lvは無視)
	/// プレイヤー > 敵Lv9
	/// </summary>
	/// 
	protected bool IsHatePeak_PlayerPriority(BattleData targetBattleData)
	{

		// Players compete on m_peakHateForPlayer. Non-players are only considered while that value
		// still equals TolerateHate, meaning no player has passed yet in this round. A mob picked
		// before a player is later overridden by that player, and mobs after a passing player are
		// rejected, so any player with enough hate beats every mob.
		if (targetBattleData.cantHateTarget) {
			return false;
		}
		
		if (battleData.TeamId == targetBattleData.TeamId) {
			return false;
		}

		HateData hate =  m_hateList.FirstOrDefault(x => x.objectid == targetBattleData.ObjectID);
		if (null == hate) {
			return false;
		}

		if (targetBattleData.IsPlayer) {
			if (m_peakHateForPlayer >= hate.GetTotalHate()) {
				return false;
			}
			m_peakHateForPlayer = hate.GetTotalHate();
		} else {
			if (m_peakHateForPlayer != TolerateHate) {
				return false;
			}
			if (m_peakHateForOther >= hate.GetTotalHate()) {
				return false;
			}
			m_peakHateForOther = hate.GetTotalHate();
		}
		return true;
	}
	
	// ----------

	public GriffonData.SKILL_DATA GetSkill(uint slot)
	{
		// Looks up the slot through battleData with no null check, so it needs Start to have run.
		return battleData.GetSkill(slot).GetSkillData();
	}
	
	/// <summary>
	/// The filter is equality of ObjectType with targetTeam rather than a team id. The smallest
	/// squared distance strictly below the limit wins, and among equal distances the first in
	/// CharacterList key order is kept. Returns null if nothing qualifies.
	/// </summary>
	protected GameObject GetNearestEnemy(ObjectType targetTeam, float limitSqrDistance) 
	{
		GameObject returnObject	= null;
		// The limit is a squared distance, to match the sqrMagnitude below. Pass 100 for a 10-unit
		// radius.
		float	 minDist		= limitSqrDistance;
		
		SortedList<uint, BattleData> list = Game.Manager.ManagerBase<CharaManager>.GetInstance().CharacterList;
		
		foreach (var pair in list) {
			
			BattleData battleObj = pair.Value;
			
			if (null == battleObj) {
				continue;
			}
			
			if (battleObj.cantHateTarget) {
				continue;
			}

			if (battleObj.IsDead) {
				continue;
			}

			// Only other characters of the requested ObjectType are measured.
			if (battleObj.gameObject == gameObject || battleObj.ObjectType != targetTeam) {
				continue;
			}
			float dist = (CachedTransform.position - battleObj.CachedTransform.position).sqrMagnitude;
			
			if (dist < minDist) {
				
				returnObject = battleObj.gameObject;
				minDist  	 = dist;
			}
		}
		
		return returnObject;
	}
	
	// ターゲットが敵ならbattleDataを返す
	// cantHateは見ないので個別に引っ掛ける
	public BattleData GetNearestEnemy(uint requiredTargetType, float limitSqrDistance, Func<BattleData, bool> customConditionFunc) 
	{
		// Uses BattleData.IsEnemy, MatchObjectType and the optional custom filter, and measures
		// from battleData's transform. For example, a limitSqrDistance of 25 finds enemies
		// strictly within 5 units.
		BattleData returnObject	= null;
		float	 minDist		= limitSqrDistance;
		SortedList<uint, BattleData> list = Game.Manager.ManagerBase<CharaManager>.GetInstance().CharacterList;
		
		foreach (var pair in list) {
			
			// プレイヤーを内包
			BattleData battleObj = pair.Value;
			
			if (null == battleObj) {
				continue;
			}

			if (battleObj.IsDead) {
				continue;
			}
			
			// ターゲットが敵ではないなら弾く
			if (BattleData.IsEnemy(battleData, battleObj) == false) {
				continue;
			}

			if (battleObj.MatchObjectType(requiredTargetType) == false) {
				continue;
			}
			
			// カスタムターゲット絞り込み条件
			if (customConditionFunc != null) {
				if (customConditionFunc.Invoke(battleObj) == false) {
					continue;
				}
			}
			
			float dist = (battleData.CachedTransform.position - battleObj.CachedTransform.position).sqrMagnitude; //sqrt負荷軽減
			
			if (dist < minDist) {
				
				returnObject = battleObj;
				minDist  	 = dist;
			}
		}
		
		return returnObject;
	}
	
	// BattleData.IsEnemyを利用するが内部で排除が行われている
	public BattleData GetNearestEnemyHamiltonian(uint requiredTargetType, float limitDistance, Vector2 weights, Func<BattleData, bool> customConditionFunc)
	{
		// Distance is a weighted Manhattan sum on the XZ plane, and y is ignored. limitDistance
		// uses the same weighted units and is not squared. For example, dx 3, dz -4 and weights
		// (1, 2) give 3 + 8 = 11. The loop variable shadows the battleData property, so the source
		// side is written this.battleData.
		BattleData returnBattleData	= null;
		float	   minDist			= limitDistance;
		SortedList<uint, BattleData> list = Game.Manager.ManagerBase<CharaManager>.GetInstance().CharacterList;
		
		foreach (var pair in list) {
			
			// プレイヤーを内包
			BattleData battleData = pair.Value;
			
			if (null == battleData) {
				continue;
			}

			if (battleData.IsDead) {
				continue;
			}
			
			// ターゲットが敵ではないなら弾く
			if (BattleData.IsEnemy(this.battleData, battleData) == false) {
				continue;
			}

			if (battleData.MatchObjectType(requiredTargetType) == false) {
				continue;
			}
			
			// カスタムターゲット絞り込み条件
			if (customConditionFunc != null) {
				if (customConditionFunc(battleData) == false) {
					continue;
				}
			}
			
			Vector3 _difference = CachedTransform.position - battleData.CachedTransform.position;
			
			float dist = Mathf.Abs(_difference.x) * weights.x + Mathf.Abs(_difference.z) * weights.y;
			
			if (dist < minDist) {
				returnBattleData = battleData;
				minDist  	     = dist;
			}
		}
		
		return returnBattleData;
	}

	/// <summary>
	/// Same weighted XZ distance as GetNearestEnemyHamiltonian, but it requires IsBuilding instead
	/// of an object-type match.
	/// </summary>
	public BattleData GetNearestEnemyBuildingHamiltonian(float limitDistance, Vector2 weights, Func<BattleData, bool> customConditionFunc)
	{
		BattleData returnBattleData	= null;
		float	   minDist			= limitDistance;
		SortedList<uint, BattleData> list = Game.Manager.ManagerBase<CharaManager>.GetInstance().CharacterList;
		
		foreach (var pair in list) {
			
			// プレイヤーを内包
			BattleData battleData = pair.Value;
			
			if (null == battleData) {
				continue;
			}

			if (battleData.IsDead) {
				continue;
			}
			
			// ターゲットが敵ではないなら弾く
			if (BattleData.IsEnemy(this.battleData, battleData) == false) {
				continue;
			}
			
			// 必要なフラグ
			// .IsBuilding == true
			if (battleData.IsBuilding == false) {
				continue;
			}

			// カスタムターゲット絞り込み条件
			if (customConditionFunc != null) {
				if (customConditionFunc(battleData) == false) {
					continue;
				}
			}
			
			Vector3 difference = CachedTransform.position - battleData.CachedTransform.position;
			
			float dist = Mathf.Abs(difference.x) * weights.x + Mathf.Abs(difference.z) * weights.y;
			
			if (dist < minDist) {
				returnBattleData = battleData;
				minDist  	     = dist;
			}
		}
		
		return returnBattleData;
	}
	
	/// <summary>
	/// Casts the ray against each candidate's DamageCtrl collider only, with no enemy test, and
	/// keeps the hit with the smallest distance below minDist. Candidates without a collider are
	/// skipped.
	/// </summary>
	public static BattleData GetNearestObject(BattleData sourceBattleData, uint requiredTargetType, Ray ray, float minDist, Func<BattleData, bool> customConditionFunc) 
	{
		BattleData returnObject	= null;
		float	 returnDist		= minDist;
		RaycastHit hit;
		hit = new RaycastHit();
		
		IEnumerator<KeyValuePair<uint, BattleData>> it = Game.Manager.ManagerBase<CharaManager>.GetInstance().CharacterList.GetEnumerator();
		while (it.MoveNext()) {
			
			BattleData battleData = it.Current.Value;
			if (null == battleData) {
				continue;
			}
			
			if (battleData.IsDead) {
				continue;
			}

			if (! battleData.MatchObjectType(requiredTargetType)) {
				continue;
			}

			// カスタムターゲット絞り込み条件
			if (customConditionFunc != null) {
				if (customConditionFunc(battleData) == false) {
					continue;
				}
			}

			Collider collider = battleData.DamageCtrl.collider;
			if (null == collider) {
				continue;
			}
			
			if (collider.Raycast(ray, out hit, minDist)) {
				if (hit.distance < returnDist) {
					returnObject = battleData;
					returnDist	 = hit.distance;
				}
			}
		}
		
		return returnObject;
	}

	/// <summary>
	/// Same ray test as GetNearestObject, with an added BattleData.IsEnemy check against
	/// sourceBattleData.
	/// </summary>
	public static BattleData GetNearestEnemy(BattleData sourceBattleData, uint requiredTargetType, Ray ray, float minDist, Func<BattleData, bool> customConditionFunc) 
	{
		BattleData returnObject	= null;
		float	 returnDist		= minDist;
		RaycastHit hit;
		hit = new RaycastHit();
		
		IEnumerator<KeyValuePair<uint, BattleData>> it = Game.Manager.ManagerBase<CharaManager>.GetInstance().CharacterList.GetEnumerator();
		while (it.MoveNext()) {
			
			BattleData battleData = it.Current.Value;
			if (null == battleData) {
				continue;
			}
			
			if (battleData.IsDead) {
				continue;
			}
			
			// ターゲットが敵ではないなら弾く
			if (BattleData.IsEnemy(sourceBattleData, battleData) == false) {
				continue;
			}

			if (battleData.MatchObjectType(requiredTargetType) == false) {
				continue;
			}

			// カスタムターゲット絞り込み条件
			if (customConditionFunc != null) {
				if (customConditionFunc(battleData) == false) {
					continue;
				}
			}

			Collider collider = battleData.DamageCtrl.collider;
			if (null == collider) {
				continue;
			}
			
			if (collider.Raycast(ray, out hit, minDist)) {
				if (hit.distance < returnDist) {
					returnObject = battleData;
					returnDist	 = hit.distance;
				}
			}
		}
		
		return returnObject;
	}
	
	/// <summary>
	/// Filters by exact team id, living mobs and mob type before comparing squared distances, so
	/// limitSqrDistance must be squared as well.
	/// </summary>
	public BattleData GetNearestMob(MOB_TYPE mobType, int teamID, float limitSqrDistance, Func<BattleData, bool> customConditionFunc)
	{
		BattleData returnObject	= null;
		float	   minDist		= limitSqrDistance;
		SortedList<uint, BattleData> list = Game.Manager.ManagerBase<CharaManager>.GetInstance().CharacterList;
		
		foreach (var pair in list) {
			
			// プレイヤーを内包
			BattleData battleData = pair.Value;
			
			if (null == battleData) {
				continue;
			}
			
			if (teamID != battleData.TeamId) {
				continue;
			}
			
			if (false == battleData.IsMob) {
				continue;
			}

			if (battleData.IsDead) {
				continue;
			}

			if (mobType != battleData.mobData.mobType) {
				continue;
			}
			
			// カスタムターゲット絞り込み条件
			if (customConditionFunc != null) {
				if (customConditionFunc(battleData) == false) {
					continue;
				}
			}
			
			Vector3 _difference = CachedTransform.position - battleData.CachedTransform.position;
			
			//sqrt負荷軽減
			float _distSqr = _difference.sqrMagnitude;
			
			if (_distSqr < minDist) {
				returnObject = battleData;
				minDist  	 = _distSqr;
			}
		}
		
		return returnObject;
	}

	/// <summary>
	/// Throttled search. The countdown starts at 0, so the first call searches immediately and
	/// later calls search every m_enemySearchPitch seconds. A miss stores null.
	/// </summary>
	protected void UpdateSearchEnemy(ObjectType team, float limitSqrDistance) 
	{
		m_enemySearchTime -= Time.deltaTime;
		if (m_enemySearchTime < 0) {
			m_searchEnemy = GetNearestEnemy(team, limitSqrDistance);
			m_enemySearchTime = m_enemySearchPitch;
		}
	}
	
	/// <summary>
	/// Converts the BattleData overload's result to its GameObject, leaving null on a miss.
	/// </summary>
	protected void UpdateSearchEnemy(uint requiredTargetType, float limitSqrDistance)
	{
		m_enemySearchTime -= Time.deltaTime;
		if (m_enemySearchTime < 0) {
			
			m_searchEnemy = null;
			BattleData battleData = GetNearestEnemy(requiredTargetType, limitSqrDistance, null);
			if (null != battleData) {
				m_searchEnemy = battleData.gameObject;
			}
			
			m_enemySearchTime = m_enemySearchPitch;
		}
	}

	protected void ShowSpeechBalloon(string message) 
	{
		// Shows the balloon locally and sends the same text as a chat request tagged with this
		// character's ObjectID.
		BtlUIMain.MakeSpeechBalloon(battleData, message);
		NetworkManager.SenderCL(obj => {
			obj.request_send_chat(battleData.ObjectID, message);
		});
	}

	// IDを渡してこちらで発言を探す
	protected void ShowSpeechBalloon(int speech_id)
	{
		// Resolves the text from the mob speech table, then shows and sends it like the string
		// overload.
		ShowSpeechBalloon(DatabaseAsset.GetInstance().GetMobSpeechData(speech_id));
	}


	// ---
	
	protected bool IsExistHateTarget() {
		// True only when a target is chosen and at least one hate entry has a nonzero total; that
		// entry need not belong to the target.
		if (null == TargetObject) {
			return false;
		}
		
		var list = m_hateList.Where (x=>x.GetTotalHate() != 0).OrderBy(x=>x.GetTotalHate());
		return (list.Count() != 0);
	}

	// 取得する
	public HateData GetHateData(uint objectid) {
		// Get-or-create: a new entry starts at zero hate with IsChange false, so it isn't sent
		// until something changes it.
		HateData result =  m_hateList.FirstOrDefault(x => x.objectid == objectid);
		if (null == result) {
			result = new HateData(objectid);
			m_hateList.Add(result);
		}
		return result;
	}

	/// <summary>
	/// No-op if the id has no entry.
	/// </summary>
	public void RemoveHate(uint objectid) {
		HateData result =  m_hateList.FirstOrDefault(x => x.objectid == objectid);
		if (null != result) {
			m_hateList.Remove(result);
		}
	}
	
	public void ResetHate() {
		m_hateList.Clear();
	}
	
	/// <summary>
	/// A negative param lowers hate, and the result is clamped to 0..HateMax: 490 + 20 gives 500,
	/// and 10 - 30 gives 0. Setting IsChange makes the next Update send the list. Start also wires
	/// ConditionCtrl.AddHate to this method.
	/// </summary>
	public void AddHate(uint objectid, int param = 1) { // default 1 (guessed: the value most callers pass; some callers omit it)
        HateData result = GetHateData(objectid);
		result.IsChange = true;
		result.volatilizeHate = (uint)Mathf.Clamp(result.volatilizeHate + param, 0, HateMax);
	}
	
	/// <summary>
	/// Same clamp as AddHate but on staticHate, which CooldownHate never decays.
	/// </summary>
	public void AddStaticHate(uint objectid, int param) {
        HateData result = GetHateData(objectid);
		result.IsChange = true;
		result.staticHate = (uint)Mathf.Clamp(result.staticHate + param, 0, HateMax);
	}
	
	// 可変ヘイトのクールタイム処理
	protected void CooldownHate(int param) {
		// Lowers only volatilizeHate, with a floor of 0. Entries already at 0 are skipped and not
		// marked changed, so repeated cooldowns don't resend an unchanged list.
		foreach(var hate in m_hateList){
			if(hate.volatilizeHate == 0){ continue; }

			int result = (int)hate.volatilizeHate - param;
			if(result < 0){
				result = 0;
			}

			hate.IsChange = true;
			hate.volatilizeHate = (uint)result;
		}
	}

	protected bool IsInGaurdTargetRange() {
		if (null == m_gaurdTarget) {
			return false;
		}
		// Distance is from this unit to the guard target; a distance exactly equal to m_gaurdRange
		// counts as inside.
		float distance = Vector3.Distance(CachedTransform.position, m_gaurdTarget.transform.position);
		if (m_gaurdRange < distance) {
			return false;
		}
		return true;
	}

	// ---

	protected virtual void OnDamage(uint attackerUID, uint damage, GriffonData.SKILL_ACTION_DATA skill)
	{
		// Subscribed to DamageCtrl.DamageCB. When the skill is flagged as referencing its parent
		// and this is a mob with a nonzero ParentObjectID, that parent id is passed on instead of
		// the attacker id. Derived classes override the two-argument overload.
		uint attackerUID_ = attackerUID;
        if (SkillActionTableHelper.IsReferenceParent(skill) &&
            battleData.IsMob)
        {
            MobBattleData mob = battleData as MobBattleData;
            if (mob != null && mob.ParentObjectID != 0)
            {
                attackerUID_ = mob.ParentObjectID;
            }
        }
        OnDamage(attackerUID_, damage);
	}

	protected virtual void OnAdventStart() {
		// Reached through OnChangeState when the ADVENT state starts; the AI waits until that
		// state ends.
		SetActiveAction(new AIWaitStateEnd(Griffon.ObjectState.OBJECT_STATE.ADVENT));
	}

	/// <summary>
	/// AI開始時にコール
	/// </summary>
	public virtual void OnAIStart() {
		// Called once by StartAI after any pause clears, so the first action is picked the same
		// way as after every finished action.
		OnActiveActionEnd();
	}
	
	/// <summary>
	/// AI中断時にコール
	/// </summary>
	protected virtual void OnAIDestroy() {
	}
	
	/// <summary>
	/// アクション終了時にコールする
	/// </summary>
	protected virtual void OnActiveActionEnd() {
		// Runs after Update finds the active action done and after StopActiveAction. If an
		// override sets no new action, Update installs a 0.5 s default wait, whose end comes back
		// here.
		if (IsExistHateTarget()) {
			EnemyAttack();
		} else {
			EnemyStandby();
		}
	}
	
	protected virtual void EnemyAttack() {
	}
	protected virtual void EnemyStandby() {
	}
	
	protected virtual void OnBlowOffStart() {
	}
	protected virtual void OnDamage(uint attackerUID, uint damage) {
	}
	protected virtual void OnTargetActionStart(GriffonData.SKILL_ACTION_DATA skill) {
	}
	public virtual void OnFireSummonSkill(GriffonData.SKILL_ACTION_DATA summonSkill, Vector3 summonPos) {
	}
	protected virtual void OnAttackHit(DAMAGE_DATA damageData) {
	}

	protected Vector3 GetMyPosition() {
		return CachedTransform.position;
	}
	protected Vector3 GetTargetVector() {
		return m_targetVector;
	}
	protected Vector3 GetAbsTargetVector() {
		// Component-wise absolute value of the offset to the target.
		return new Vector3(
			(m_targetVector.x < 0) ? m_targetVector.x * -1: m_targetVector.x,
			(m_targetVector.y < 0) ? m_targetVector.y * -1: m_targetVector.y,
			(m_targetVector.z < 0) ? m_targetVector.z * -1: m_targetVector.z);
	}
	
	protected bool IsInTargetRange_Z(float z_distance) {
		// m_targetVector is already the offset from this unit to the target.
		float res_z = m_targetVector.z;
		// Strict comparison: z -2.5 with a limit of 3 gives 2.5 < 3, which is true, while z 3
		// fails.
		res_z = (res_z  >= 0) ? res_z : res_z * -1;
		return (res_z < z_distance);
	}
	protected bool IsInTargetRange_X(float x_distance) {
		float res_x = m_targetVector.x;
		res_x = (res_x  >= 0) ? res_x : res_x * -1;
		return (res_x < x_distance);
	}
	protected bool IsInTargetRange(float x_distance, float z_distance) {
		// Box test on the X and Z axes, using the offset from the last frame that had a target.
		return IsInTargetRange_Z(z_distance) && IsInTargetRange_X(x_distance);

	}
	
	protected bool IsConfrontTarget()
	{
		if (null == TargetObject) {
			return false;
		}
		// True only when the two face different directions and the target is at positive local Z,
		// that is, in front of this unit. With the same direction it is false even if the target
		// is in front.
		if (TargetObject.Direction != battleData.Direction) {
			// 向いている方向と相手の方向が違う場合はターゲットの座標を自分のローカル座標にした時にZが正なら真
			// 正面にいるターゲットを狙っているかどうか
			return (CachedTransform.InverseTransformPoint(TargetObject.CachedTransform.position).z > 0.0f);
		}
		return false;
	}
	
	protected void OnDivision(GriffonData.SKILL_ACTION_DATA skill, uint[] IDs)
	{
		// Nothing is generated when PhysicalAttack is 0. OnDivision, OnMutate and OnSummon differ
		// only in owner id, flag bits and spawn position.
		if (skill.PhysicalAttack != 0.0f)
		{
			uint ownerID = battleData.ObjectID;
			uint parentProcessingFlag = 0;
			parentProcessingFlag |= 0x00000002;
			parentProcessingFlag |= 0x00000004;
			OnGenerateNPC(ownerID, parentProcessingFlag, skill, CachedTransform.position, IDs);
		}
	}
	
	protected void OnMutate(GriffonData.SKILL_ACTION_DATA skill, uint[] IDs)
	{
		// The owner id is 0 here, unlike OnDivision and OnSummon, which pass this character's
		// ObjectID.
		uint ownerID = 0; // (強制無所属仕様)
		uint parentProcessingFlag = 0;
		parentProcessingFlag |= 0x00000002;
		parentProcessingFlag |= 0x00000004;
		OnGenerateNPC(ownerID, parentProcessingFlag, skill, CachedTransform.position, IDs);
	}
	
	protected void OnSummon(GriffonData.SKILL_ACTION_DATA skill, Vector3 summonPos, uint[] IDs)
	{
		// Spawns at the given summonPos instead of this unit's position.
		uint ownerID = battleData.ObjectID;
		uint parentProcessingFlag = 0;
		parentProcessingFlag |= 0x00000004;
		parentProcessingFlag |= 0x00000008;
		OnGenerateNPC(ownerID, parentProcessingFlag, skill, summonPos, IDs);
	}

    protected void OnBombing(uint ownerId)
    {
        // Sends a generate request with an empty NPC array for the given owner.
        uint parentProcessingFlag = 0x00000002;

        NetworkManager networkManager = Game.Manager.ManagerBase<NetworkManager>.GetInstance();
        if (null != networkManager && null != networkManager.GetSender())
        {
            networkManager.GetSender().request_generate_npc(ownerId, parentProcessingFlag,
                new generate_npcdata_struct[] {});
        }
    }

	/// <summary>
	/// Builds one entry per monster id, with a four-slot privateflag whose slot 1 holds the owner
	/// id, and XZ from generatePos. The facing comes from this unit's yaw through integer division
	/// by 180, so it is 90 for a yaw below 180 and 270 otherwise. For example, a yaw of 100 gives 0
	/// → 90, and 359.9 → 359 → 1 → 270. An empty IDs array sends an empty request. Nothing is sent
	/// without a sender.
	/// </summary>
	private void OnGenerateNPC(uint ownerID, uint parentProcessingFlag, GriffonData.SKILL_ACTION_DATA skill, Vector3 generatePos, uint[] IDs)
	{
		int max = IDs.Length;
		generate_npcdata_struct[] npcdatas = new generate_npcdata_struct[max];
		for (int i = 0; i < max; ++i) {
			// 召喚するモンスターマスタID
			npcdatas[i].monster_masterid = IDs[i];
			// 召喚したモブの親objectid
			npcdatas[i].privateflag = new uint[4];
			npcdatas[i].privateflag[1] = ownerID;

			// 位置
			npcdatas[i].position.x = generatePos.x;
			npcdatas[i].position.z = generatePos.z;

			// 角度
			uint direction = (uint)battleData.CachedTransform.rotation.eulerAngles.y;

			// y軸回転を水平にする場合は直線ステージ以外で正常に機能しない
			// 今のところは水平になることはないが
			// ある瞬間にy軸の回転は0度になる
			direction = (uint)((Mathf.Round((float)(direction / 180)) * 180.0f) + 90);

			// 向きのセット
			npcdatas[i].position.direction = direction;
		}

		NetworkManager networkManager = Game.Manager.ManagerBase<NetworkManager>.GetInstance();
		if (null != networkManager && null != networkManager.GetSender()) {
			networkManager.GetSender().request_generate_npc(ownerID, parentProcessingFlag, npcdatas);
		}
	}

	public virtual void OnAppearOther(BattleData appearObject){}
	public virtual void OnDead(){}
	
	// -- ヘイト変更参照の追加
	protected void AddUpdateHateForJobCategory(JOB_CATEGORY jobCategory, float update_time, int addParam)
	{
		// Each helper builds a hate control, initialises it and registers it with hateComp; that
		// component exists only after Start.
		var control = new AIUpdateHateForJobCategory (this);
		control.Init(update_time, addParam, jobCategory);
		hateComp.AddHateControl (control);
	}

	protected void AddUpdateHateForRange(float update_time, int addParam = 1) // default 1 (guessed, as AddHate; some callers omit it)
	{
		var control = new AIUpdateHateForRange (this);
		// The sensing box comes from the mob data's front, back and width values.
		control.Init (update_time, addParam, mobData.SensingAreaFront, mobData.SensingAreaBack, mobData.SensingAreaWidth);
		hateComp.AddHateControl (control);
	}

	protected void AddUpdateHateForRangeAndFunction(float update_time, Func<BattleData, int> addHate)
	{
		var control = new AIUpdateHateForRangeAndFunction (this);
		control.Init (update_time, addHate, mobData.SensingAreaFront, mobData.SensingAreaBack, mobData.SensingAreaWidth);
		hateComp.AddHateControl (control);
	}

	protected void AddNpcUpdateHateForRange(float update_time, int addParam)
	{
		var control = new AIUpdateHateForRange (this);
		// Fixed sensing box of 9 front, 9 back and 20 wide instead of the mob data values.
		control.Init (update_time, addParam, 9f, 9f, 20f);
		hateComp.AddHateControl (control);
	}	
	
	protected void AddUpdateHateForRangeInWeakness(float update_time, int addParam)
	{
		var control = new AIUpdateHateForRangeInWeakness (this);
		control.Init (update_time, addParam, mobData.SensingAreaFront, mobData.SensingAreaBack, mobData.SensingAreaWidth);
		hateComp.AddHateControl (control);
	}
	
	protected void AddUpdateHateForGuardObject(float update_time, int addParam)
	{
		// Targets objects of type OBJ_RESTPOINT.
		var control = new AIUpdateHateForObjectType(this);
		control.Init(update_time, addParam, Griffon.mission_protocol.enum_objecttype.OBJ_RESTPOINT);
		hateComp.AddHateControl (control);
	}
	
	protected void AddUpdateHateForRangeInPvpCreep(float update_time, int addParam)
	{
		var control = new AIUpdateHateForRangeInPvpCreep (this);
		control.Init (update_time, addParam, mobData.SensingAreaFront, mobData.SensingAreaBack, mobData.SensingAreaWidth);
		hateComp.AddHateControl (control);
	}
	
	protected void AddUpdateHateForRangeInPvpBasePoint(float update_time, int addParam)
	{
		var control = new AIUpdateHateForRangeInPvpBasePoint (this);
		control.Init (update_time, addParam, mobData.SensingAreaFront, mobData.SensingAreaBack, mobData.SensingAreaWidth);
		hateComp.AddHateControl (control);
	}
	
	protected void CooldownHateFromDeliverDamage(DAMAGE_DATA damageData)
	{
		BattleData batleData = CharaManager.GetInstance().GetCharacterData(damageData.targetUID) as BattleData;
		if (null == batleData) {
			return;
		}
		
		// Lowers hate toward the damaged target by 500 times the fraction of its MaxHp dealt. For
		// example, 200 damage on MaxHp 1000 subtracts 100, with AddHate clamping at 0.
		int value = (int)(500f * ((float)damageData.GetTotalNormalDamage() / (float)batleData.MaxHp));
		AddHate(damageData.targetUID, value*-1);
	}

	protected void OnDamageForSkill(uint attackerUID, uint damage, GriffonData.SKILL_ACTION_DATA skill)
	{
		// Skills without a hate control type leave hate untouched, and so does any type value the
		// switch doesn't list.
		if(skill.hateCtrlType == null){ return; }

		int remain = battleData.NowHp - (int)damage;
		if (remain < 0) {
			remain = 0;
		}

		switch((Solleren.Griffon.Network.SKILL_HATECTRL_TYPE)skill.hateCtrlType) {
			case Solleren.Griffon.Network.SKILL_HATECTRL_TYPE.STATIC_HPRATE:	// POPボス帯ヘイト
				// HP-rate types scale by this unit's MaxHp. For example, 50 damage on MaxHp 1000
				// gives 500 × 0.05 = 25. The STATIC_* types feed staticHate and the VOLATILIZE_*
				// types feed volatilizeHate.
				AddStaticHate(attackerUID, (int)(500f * ((float)damage / battleData.MaxHp)));
				break;
			case Solleren.Griffon.Network.SKILL_HATECTRL_TYPE.VOLATILIZE_HPRATE:		// 可変率
				AddHate(attackerUID, (int)(500f * ((float)damage / battleData.MaxHp)));
				break;
			case Solleren.Griffon.Network.SKILL_HATECTRL_TYPE.STATIC_ADD:		// POPボス帯ヘイト
				AddStaticHate(attackerUID, skill.hateCtrlParam);
				break;
			case Solleren.Griffon.Network.SKILL_HATECTRL_TYPE.VOLATILIZE_ADD:			// 可変値
				AddHate(attackerUID, skill.hateCtrlParam);
				break;
		}
	}

	protected void InitRouteSetList() {
		// Needs mobData, which Start sets, and routes each next-route event to OnSetNextRoot.
		routeMoveControl = new AIRouteMoveControl (this);
		routeMoveControl.OnSetNextRoot = OnSetNextRoot;
		routeMoveControl.Initialize ((int)mobData.modelType, (int)mobData.modelCategory, (int)mobData.variation);
	}

	protected void InitCreepRouteSetList(int routeNo) {
		InitCreepRouteSetList(routeNo, RouteMoveControl.LoopTypes.None);
	}
	protected void InitCreepRouteSetList(int routeNo, RouteMoveControl.LoopTypes loopType) {
		// Any team id other than the BattleScene left team's id is treated as the right side.
		var isRightTeam = ((battleData.TeamId == (long)MonoInstance<BattleScene>.GetInstance().LeftTeamInfo.teamid) == false);
		routeMoveControl = new AICreepRouteMoveControl(this, routeNo, isRightTeam);
		routeMoveControl.LoopType = loopType;
		routeMoveControl.Initialize((int)mobData.modelType, (int)mobData.modelCategory, (int)mobData.variation);
	}

	public void ResetRouteSet(int id) {
		// This method and the next three use routeMoveControl without a null check, unlike
		// IsRouteMovePause and GetNowRoutePointPosition, so a route must have been set up first.
		routeMoveControl.ResetRouteSet (id);
	}

	public bool IsDoneRouteSetMove() {
		return routeMoveControl.IsDoneRouteSetMove ();
	}
	
	public bool IsStrayOffRoute(float distance) {
        return routeMoveControl.IsStrayOffRoute(distance);
	}

	public void SetPauseRouteSetMove(bool isPause) {
		routeMoveControl.IsPause = isPause;
	}

	protected void SetRunDown(GriffonData.SKILL_DATA skillAction)
	{
		// Requests RUNDOWN only when it isn't already active, so a repeated call doesn't restart
		// it.
		if (ObjectStateCtrl.GetActiveState() != Griffon.ObjectState.OBJECT_STATE.RUNDOWN) {
			ObjectStateCtrl.RequestState(Griffon.ObjectState.OBJECT_STATE.RUNDOWN,
				new Griffon.ObjectState.SkillExtend(skillAction)
			);
		}
	}

	protected void SetRotateLock(bool isLock) {
		ObjectStateCtrl.IsFixedObjectDirectionForControl = isLock;
	}

	public bool IsRouteMovePause() {
		if (routeMoveControl == null) {
			return false;
		}
		return routeMoveControl.IsPause;
	}

	/// <summary>
	/// 公開
	/// </summary>
	/// <value>The object state ctrl.</value>
	public ObjectStateController ObjectStateCtrl {
		// Null until Start sets battleData; Update does nothing while this is null.
		get {
			if (null == battleData) {
				return null;
			}
			
			return battleData.StateCtrl;
		}
	}
	
	protected int GetAliveMobCount() {
		// Counts every non-null mob entry; the overload below also requires a matching MobID and a
		// living mob.
		var mobs = CharaManager.GetInstance ().CharacterList.Where (chr => chr.Value != null && chr.Value.IsMob);
		return mobs.Count ();
	}
	
	protected int GetAliveMobCount(uint mobID) {
		var mobs = CharaManager.GetInstance ().CharacterList.Where (chr => chr.Value != null && chr.Value.IsMob && chr.Value.MobID == mobID && !chr.Value.IsDead);
		return mobs.Count ();
	}

	protected Vector3? GetNowRoutePointPosition() {
		if (routeMoveControl == null) {
			return null;
		}
		return routeMoveControl.GetNowRoutePointPosition ();
	}

	protected virtual void OnSetNextRoot(uint nextRouteNo) {
	}

	// ---

	protected void SendEffectOn(uint eventID, bool isOn = true) {
		ServerTime serverTime = Game.Manager.ManagerBase<NetworkManager>.GetInstance().ServerTime;
		// The timer sent is ServerTime.Now plus 5 * 1000, in ServerTime's units.
		ulong timer = serverTime.Now + 5 * 1000;
		NetworkManager networkManager = Game.Manager.ManagerBase<NetworkManager>.GetInstance();
		if (null != networkManager && null != networkManager.GetSender()) {
			networkManager.GetSender().request_eventrect_timer(eventID, timer, isOn);
		}
	}

	// ---
	
	// 指定したAINameを持つモブをゲームオブジェクトとして返す
	protected BattleData GetMobObject(string aiName)
	{
		// Returns the first mob with that AiName in CharacterList key order, or null.
		SortedList<uint, BattleData> list = CharaManager.GetInstance().CharacterList;

		foreach (var pair in list) {
			if (null == pair.Value) {
				continue;
			}
			
			if (false == pair.Value.IsMob) {
				continue;
			}
			
			if (aiName == pair.Value.AiName) {
				return pair.Value;
			}
		}
		
		return null;
	}
	
	protected List<BattleData> GetMobListFromAINames(string[] aiNames)
	{
		List<BattleData> list = new List<BattleData> ();
		// Returns null only when CharaManager is missing, otherwise a possibly empty list. A mob
		// is added once per matching name, so a name repeated in aiNames adds that mob more than
		// once.
		if (CharaManager.GetInstance () == null) {
			return null;
		}

		var mobs = CharaManager.GetInstance ().CharacterList;

		foreach (var pair in mobs) {
			if (null == pair.Value) {
				continue;
			}
			
			if (false == pair.Value.IsMob) {
				continue;
			}
			
			foreach(string name in aiNames)
			if ( name == pair.Value.AiName) {
				list.Add(pair.Value);
			}
		}

		return list;
	}
	
	// 最も近くにある同じAINameを持つモブを返す
	protected GameObject GetClosestMobObject(string aiName) {
		// Returns the GameObject of the mob with that AiName nearest to this unit, or null if
		// there is none.
		SortedList<uint, BattleData> list = CharaManager.GetInstance().CharacterList;
		
		float closestDistance = float.MaxValue;
		GameObject closestObject = null;
		
		foreach (var pair in list) {
			
			if (null == pair.Value) {
				continue;
			}
			
			if (false == pair.Value.IsMob) {
				continue;
			}
			
			if (aiName == pair.Value.AiName) {
				float distanceToMain = Vector3.Distance(CachedTransform.position, pair.Value.CachedTransform.position);
				if (distanceToMain < closestDistance) {
					closestDistance = distanceToMain;
					closestObject = pair.Value.gameObject;
				}
			}
		}
		
		return closestObject;
	}
	
	/// <summary>
	/// 派生先で実装する なぜなら AliveMobCountなどを使ったやつで判定する必要があるのがあんまり多くないから、派生受けする形にしたい
	/// </summary>
	/// <param name="no">No.</param>
	protected virtual void OnChildActiveAction(int no) {
	}

	/// <summary>
	/// 子供に指示を受けるサポートをします
	/// </summary>
	protected bool SetLeaderOrder(string aiName, System.Action<int> action) {
		// Binds to the first mob named aiName and adds the handler to its orderActiveAction.
		// Returns false when no such mob or AI exists, in which case leader may still hold a mob
		// without an AI.
		leader = GetMobObject (aiName);
		if (leader == null || leader.gameObject == null || leader.AI == null) {
			return false;
		}
		leader.AI.orderActiveAction += action;
		return true;
	}
	private bool RemoveOrderFromLeader(System.Action<int> action) {
		// OnDestroy calls this with OnChildActiveAction, so only that handler is removed from the
		// leader.
		if (leader == null || leader.gameObject == null || leader.AI == null) {
			return false;
		}
		leader.AI.orderActiveAction -= action;
		return true;
	}
	/// <summary>
	///自分が作られたときにレポートする
	/// </summary>
	protected void ReportLeader(int id) {
		// Does nothing when no leader has subscribed.
		if(reportAction != null) {
			reportAction.Invoke(this, id);
		}
	}
	/// <summary>
	/// 指定したAIの出現をチェックを開始する
	/// Mobの出現時に引数に取ったものならレポーターを仕込む（指定数で複数取得とかできる)
	/// </summary>
	/// <param name="ainames">Ai names.</param>
	protected bool SetMinionsReportListener(string[] ainames) {
		// Stores the names so that later arrivals can be hooked, then subscribes every current
		// match. Returns whether any was found.
		reporterMinionsAIName = ainames;
		return InquiryAndAction(reporterMinionsAIName, ai => {
			ai.reportAction += OnReceiveMinionReport;
		});
	}
	/// <summary>
	/// Subscribes at most once per call, stopping at the first name that matches the character's
	/// AiName.
	/// </summary>
	protected void CheckAndSetMinionReportListener(BattleData target) {
		if (reporterMinionsAIName == null) {
			return;
		}
		for (int i = 0; i < reporterMinionsAIName.Length; i++) {
			
			if (reporterMinionsAIName[i]== target.AiName) {
				target.AI.reportAction += OnReceiveMinionReport;
				break;
			}
		}
	}
	private void RemoveMinionsReportListener() {
		if (reporterMinionsAIName == null) {
			return;
		}
		InquiryAndAction (reporterMinionsAIName, ai => {
			ai.reportAction -= OnReceiveMinionReport;		
		});
	}
	/// <summary>
	/// Runs OnFound for each mob found by name, but returns false as soon as one match has no AI,
	/// leaving the remaining mobs unhandled.
	/// </summary>
	private bool InquiryAndAction(string[] ainames,System.Action<AIBase> OnFound) {
		bool isFound = false;
		var mobs = GetMobListFromAINames (ainames);

		if (mobs == null) {
			return false;
		}

		foreach(var i in mobs) {			
			var ai = i.AI;
			if (ai == null) {
				return false;
			}
			isFound = true;
			OnFound(ai);
		}

		return isFound;
	}
	protected virtual void OnReceiveMinionReport (AIBase reporter, int reportID)
	{
		// 報告された時
	}

	// ---

	// MOB系ステータスがIDLE以外の時
	public virtual void SwitchMoveMode (MOVEMODE mode)
	{
		// Idle-type modes only set privateFlag.idle, while move-type modes also change MoveSpeed.
		switch (mode) {
		case MOVEMODE.IDLE:		SwitchIdleMode (ACTION_ID.IDLE);	break;
		case MOVEMODE.FLY:		SwitchIdleMode (ACTION_ID.FLY);		break;
		case MOVEMODE.FLY2:		SwitchIdleMode (ACTION_ID.FLY2);	break;
		case MOVEMODE.MOVE:		SwitchMoveMode (ACTION_ID.MOVE);	break;
		case MOVEMODE.DASH:		SwitchMoveMode (ACTION_ID.DASH);	break;
		case MOVEMODE.FLY_MOVE:	SwitchMoveMode (ACTION_ID.FLY_MOVE);break;
		case MOVEMODE.FLY_DASH: SwitchMoveMode (ACTION_ID.FLY_DASH); break;
		}
	}

	private void SwitchIdleMode (ACTION_ID idleActionId)
	{
		battleData.privateFlag.idle = idleActionId;

		battleData.reflectPrivateFlag();
	}

	private void SwitchMoveMode (ACTION_ID moveActionId)
	{
		// MOVE and FLY_MOVE use WalkSpeed; DASH and FLY_DASH use DashSpeed.
		if (moveActionId == ACTION_ID.MOVE || moveActionId == ACTION_ID.FLY_MOVE) {
			battleData.MoveSpeed = mobData.WalkSpeed;
		} else {
			battleData.MoveSpeed = mobData.DashSpeed;
		}

		battleData.privateFlag.move = moveActionId;
		battleData.reflectPrivateFlag();
	}

	protected void SetCantHateTarget(bool value){
		// Like the other privateFlag setters below, this only edits the local flags;
		// UpdateChangePrivateFlag sends them once privateFlag reports isDirty.
		battleData.privateFlag.cantHateTarget = value;
	}

	/// <summary>
	/// PrivateFlagの 00000001（IsSpecial_Dead or so）
	/// </summary>
	/// <param name="isSet">If set to <c>true</c> is set.</param>
	protected void SetSpecialDead(bool isSet){
		battleData.privateFlag.isSpecialDead = isSet;
	}

	/// <summary>
	/// PrivateFlagの指定したパラメータのPrivateFlagを更新
	/// </summary>
	/// <param name="index">Index.</param>
	/// <param name="param">Parameter.</param>
	protected void SetPrivateParam(int index, int param) {
		// The int is cast straight to uint, so -1 is stored as 4294967295.
		battleData.privateFlag.setPrivateFlag(index, (uint)param);
	}
	protected void SetPrivateParamForBit(int flagIndex, int bitIndex, bool on) {
		battleData.privateFlag.setPrivateFlagForBit(flagIndex, bitIndex, on);
	}
	protected void SetPrivateParamForSByte(int flagIndex, int byteIndex, sbyte param) {
		battleData.privateFlag.setPrivateFlagForSByte(flagIndex, byteIndex, param);
	}
	protected void SetPrivateParamForShort(int flagIndex, int shortIndex, short param) {
		battleData.privateFlag.setPrivateFlagForShort(flagIndex, shortIndex, param);
	}
	
	/// <summary>
	/// PrivateFlagの指定したパラメータを取得
	/// </summary>
	/// <param name="index">Index.</param>
	protected int GetPrivateParam(int index) {
		return (int)battleData.privateFlag.getPrivateFlag(index);
	}
	protected bool GetPrivateParamForBit(int flagIndex, int bitIndex) {
		return battleData.privateFlag.getPrivateFlagForBit(flagIndex, bitIndex);
	}
	protected sbyte GetPrivateParamForSByte(int flagIndex, int byteIndex) {
		return battleData.privateFlag.getPrivateFlagForSByte(flagIndex, byteIndex);
	}
	protected short GetPrivateParamForShort(int flagIndex, int shortIndex) {
		return battleData.privateFlag.getPrivateFlagForShort(flagIndex, shortIndex);
	}
	
	/// <summary>
	/// 自分のPrivateFlagの反映
	/// エディタ拡張での操作かもしれないので引数にしない
	/// </summary>
	private void UpdateChangePrivateFlag() {
		// Runs at the end of every Update and sends the whole flagParams array, not only the field
		// that changed.
		if (battleData.privateFlag.isDirty) {
			NetworkManager networkManager = Game.Manager.ManagerBase<NetworkManager>.GetInstance();
			if (null != networkManager && null != networkManager.GetSender()) {
				networkManager.GetSender().update_privateflag(battleData.ObjectID, battleData.privateFlag.flagParams);
			}
			battleData.privateFlag.isDirty = false;
		}
	}

	protected void SwtichEnableSmallPartDamageCollision(bool isEnable){
		battleData.privateFlag.IsEnableBreakPartsDamageCollision = isEnable;
	}

	// ---
	
	public void FaceEnemy() {
		// Only the X component of the offset decides the facing, which
		// BattleData.VectorToDirection maps to a DIRECTION.
		if (TargetObject == null) {
			return;
		}
		Vector3 direction = TargetObject.CachedTransform.position - CachedTransform.position;
		DIRECTION dir = BattleData.VectorToDirection(direction.x);
		ObjectStateCtrl.rotation(dir);
	}
	
	/// <summary>
	/// 設えた確率で発動
	/// </summary>
	/// <returns><c>true</c>, if lottery was probabilitied, <c>false</c> otherwise.</returns>
	/// <param name="percent">0から100</param>
	public bool Probability(int percent) {
		// Draws an integer roll from 0 to 99 and compares it with percent.
		return (UnityEngine.Random.Range (0, 100) <= percent);
	}

	protected void SendTargetObject(BattleData target) {
		objecttarget_struct[] targets = new objecttarget_struct[1];
		targets[0].from = battleData.ObjectID;
		// A null target is sent as id 0.
		targets[0].to = (target != null)? target.ObjectID : 0;
		targets[0].flag = 0x00000000;
		NetworkManager networkManager = Game.Manager.ManagerBase<NetworkManager>.GetInstance();
		if (null != networkManager && null != networkManager.GetSender()) {
			networkManager.GetSender().broadcast_objecttargets(targets);
		}
	}

	protected void StartRangeSenser(float sensedPitch) {
		// The coroutine loops for as long as this component runs coroutines, sensing every
		// sensedPitch seconds.
		StartCoroutine(UpdateRangeSenser(sensedPitch));
	}

	private IEnumerator UpdateRangeSenser(float sensedPitch) {
		var senserStore = new SensedObjectStore();
		var mobData = battleData.mobData;
		// Candidates are gathered by a box sensor using the mob data's sensing area and by an
		// enemy sensor, then handed to OnSensedObject.
		senserStore.AddSensor(new AISquareFieldSensor(battleData, mobData.SensingAreaFront, mobData.SensingAreaBack, mobData.SensingAreaWidth));
		senserStore.AddSensor(new AIEnemySensor(battleData));
		while (true) {
			senserStore.Search();
			OnSensedObject(senserStore.GetSensedList());
			senserStore.Clear();
			yield return new WaitForSeconds(sensedPitch);
		}
	}

	protected virtual void OnSensedObject(List<BattleData> sensedObjects) {
	}
	
	/// <summary>
	/// 外積、内積のやつ!
	/// </summary>
	/// <returns>The angle direction.</returns>
	/// <param name="fwd">Fwd.</param>
	/// <param name="targetDir">Target dir.</param>
	/// <param name="up">Up.</param>
	private float GetAngleDirection(Vector3 fwd, Vector3 targetDir, Vector3 up) {
		// Sign of (fwd × targetDir) · up. In Unity's left-handed axes, forward (0,0,1) and a
		// target at (1,0,0) give cross (0,1,0) and a dot of 1, so +1 means right, -1 left and 0
		// collinear.
		Vector3 cross = Vector3.Cross(fwd, targetDir);
		float dot = Vector3.Dot(cross, up);
		if (dot > 0.0) {
			return 1.0f;
		} else if (dot < 0.0) {
			return -1.0f;
		} else {
			return 0.0f;
		}
	}

	/// <summary>
	/// ターゲット方向を取得する。
	/// 左ならDIRECTION.LEFTを、右ならDIRECTION.RIGHTを返す。
	/// ターゲットがいないならnullを返す。
	/// </summary>
	/// <returns>The target object direction.</returns>
	protected DIRECTION? GetTargetObjectDirection() {
		// Returns null both when there is no target and when the target lies straight ahead or
		// behind, since the sign is then 0.
		float dot = 0.0f;
		if (TargetObject != null) {
			dot = GetAngleDirection(
				CachedTransform.TransformDirection(transform.forward),
				TargetObject.CachedTransform.position - CachedTransform.position,
				transform.up
			);
		}
		if (dot == -1.0f) {
			return DIRECTION.LEFT;
		} else if (dot == 1.0f) {
			return DIRECTION.RIGHT;
		} else {
			return null;
		}
	}

	protected bool IsInFront() {
		// The vector runs from the target to this unit, so a target ahead makes it point
		// backwards. Vector3.Angle is at most 180, so the test reduces to an angle above 90
		// degrees.
		Vector3 direction = CachedTransform.position - TargetObject.CachedTransform.position;
		float angle = Vector3.Angle(CachedTransform.forward, direction);
		return Mathf.Abs(angle) > 90.0f && Mathf.Abs(angle) < 270.0f;
	}

	protected bool IsBehind() {
		return !IsInFront ();
	}

	// ---

	protected Vector3 getDistantPosition(float distanceX) {
		// Shorthand for the two-argument form with Z 0.
		return getDistantPosition(distanceX, 0);
	}
	
	protected Vector3 getDistantPosition(float distanceX, float distanceZ) {
		// X is offset from the local position, Y is 0 and Z is taken as given rather than as an
		// offset. For example, local x 4, distanceX 2 and distanceZ 3 give (6, 0, 3).
		return new Vector3(this.CachedTransform.localPosition.x + distanceX, 0, distanceZ);
	}

	protected int GetPlayerCount() {
		// Counts living players regardless of playertype.
		int result = 0;
		foreach (BattleData battleData in CharaManager.GetInstance().CharacterList.Values) {
			if (null == battleData) {
				continue;
			}
			if (battleData.IsPlayer == false) {
				continue;
			}
			if (battleData.IsDead) {
				continue;
			}
			result++;
		}
		return result;
	}
	
	//--------------------------
	/// <summary>
	/// 停止状態
	/// </summary>
	public bool Pause {
		get {
			return _pause;
		}
		// When pausing, the active action is cleared before SetActiveAction so the stashed action
		// isn't disposed. _pause is written last because SetActiveAction ignores calls while
		// paused. When unpausing, the endless wait is disposed and the stashed action resumes;
		// m_nowAction is refreshed because the wait had overwritten it.
		set {
			if (_pause == value) {
				return;
			}
			if (value == true) {
				m_pauseAction = m_activeAction;
				m_activeAction = null;
				m_defaultWaitAI.Init(float.MaxValue);
				SetActiveAction(m_defaultWaitAI);
			} else {
				m_activeAction.Dispose();
				m_activeAction = m_pauseAction;
				m_nowAction = (m_activeAction != null)? m_activeAction.Type(): AIACTION.NONE;
			}
			_pause = value;
		}
	}

	//------------
	public uint TolerateHate { get; set; }
	/// <summary>
	/// Returns the live list, so callers see and can change the same entries the AI uses.
	/// </summary>
	public List<HateData> HeatList {
		get { return m_hateList; }
	}
	
	/// <summary>
	/// Set in Awake, so it is valid earlier than battleData.
	/// </summary>
	public Transform CachedTransform { get; private set; }

	public BattleData battleData { get; set; }
	
	/// <summary>
	/// Copied from battleData in Start, so mobData-based helpers such as the AddUpdateHate* and
	/// route setup need Start to have run.
	/// </summary>
	private GriffonData.MOB_DATA mobData {  get; set;}
	/// <summary>
	/// Chosen in UpdateTarget and cleared by DeleteCharaCB when that character is removed.
	/// </summary>
	public BattleData TargetObject { get; private set;}

	//------------
	/// <summary>
	/// Mobが喋りながら戦うやつ
	/// </summary>
	protected struct SpeechDetails
	{
		/// <summary>
		/// HP is a threshold compared with the HP percentage, Rate is a roll weight out of 100, and
		/// SpeechText is the resolved line.
		/// </summary>
		public SpeechDetails(float hp, float rate, string speechText)
		{
			HP = hp;
			Rate = rate;
			SpeechText = speechText;
		}
		
		public float HP;
		public float Rate;
		public string SpeechText;
	}

	/// <summary>
	/// Filled by Initialize only when the mob data has a Speech entry.
	/// </summary>
	protected List<SpeechDetails> speechDetails;
	/// <summary>
	/// Reused between waits and refilled by DoWaitWithSpeech on each call.
	/// </summary>
	private Queue<int> validSpeechIndex;
	/// <summary>
	/// ActivateWaitAI goes through this delegate. Initialize sets it to DoWaitWithSpeech, and Start
	/// fills in DoWait only when it is still null.
	/// </summary>
	private System.Action<float> AIWaitAction;

	//------------
	/// <summary>
	/// 持っていたい情報を入れます
	/// </summary>
	public class HateData
	{
		/// <summary>
		/// New entries start unchanged, so creating one alone doesn't trigger a send.
		/// </summary>
		public HateData(uint objectid) {
			IsChange = false;
			this.objectid = objectid;
		}
		
		public bool IsChange {get; set;}
		
		/// <summary>
		/// Key that GetHateData, RemoveHate and the hate predicates match against ObjectID.
		/// </summary>
		public uint objectid;
		public uint volatilizeHate;
		public uint staticHate;

		public uint GetVolatilizeHate()
		{
			return volatilizeHate;
		}
		public uint GetAccumulationHate ()
		{
			return staticHate;
		}
		/// <summary>
		/// Sum of both parts; each is capped at HateMax when written through AddHate or
		/// AddStaticHate.
		/// </summary>
		public uint GetTotalHate ()
		{
			return volatilizeHate + staticHate;
		}
	}

	/// <summary>
	/// For each Speech entry, HP and Rate are parsed with the invariant culture so decimal points
	/// read the same in any locale, and Id is resolved to its text. It then switches the wait
	/// behaviour to one that may speak.
	/// </summary>
	public virtual void Initialize(GriffonData.MOB_DATA mobData)
	{
		if (mobData.AIParams != null && mobData.AIParams.ContainsKey("Speech"))
		{
			speechDetails = new List<SpeechDetails>();
			var speeches = mobData.AIParams["Speech"].AIParams;
			foreach (var id in speeches.Keys)
			{
				var speechParameter = speeches[id].AIParams;
				string hp = string.Empty;
				string rate = string.Empty;
				int speechId;
				string speechText = string.Empty;
				if (speechParameter.ContainsKey("HP"))
				{
					hp = speechParameter["HP"].Value;
				}
				if (speechParameter.ContainsKey("Rate"))
				{
					rate = speechParameter["Rate"].Value;
				}
				if (speechParameter.ContainsKey("Id"))
				{
					speechId = int.Parse(speechParameter["Id"].Value);
					speechText = DatabaseAsset.GetInstance().GetMobSpeechData(speechId);
				}
				
				speechDetails.Add(new SpeechDetails(float.Parse(hp, System.Globalization.CultureInfo.InvariantCulture), float.Parse(rate, System.Globalization.CultureInfo.InvariantCulture), speechText));
			}
			
			AIWaitAction = DoWaitWithSpeech;
		}
	}

	/// <summary>
	/// 	BattleObjectの距離を計算しているが真下は取れない
	/// </summary>
	private float GetObjectDistance(GameObject battleObject, ObjectType team) {
		// The team test is made on this unit's own ObjectType, and float.MaxValue signals a
		// rejected case.
		if (null == battleData) {
			return float.MaxValue;
		}

		if (battleData.ObjectType != team) {
			return float.MaxValue;
		}

		return Vector3.Distance(CachedTransform.position, battleObject.transform.position);
	}

	/// <summary>
	/// Squared form of GetObjectDistance, with the same rejections.
	/// </summary>
	private float GetObjectSqrDistance(GameObject battleObject, ObjectType team) {
		if (null == battleData) {
			return float.MaxValue;
		}

		if (battleData.ObjectType != team) {
			return float.MaxValue;
		}

		return (CachedTransform.position - battleObject.transform.position).sqrMagnitude;
	}
	
	/// <summary>
	/// Same as GetObjectDistance without the team test.
	/// </summary>
	private float GetOtherTeamObjectDistance(GameObject battleObject, ObjectType team) {
		if (null == battleData) {
			return float.MaxValue;
		}

		return Vector3.Distance(CachedTransform.position, battleObject.transform.position);
	}
	
	/// <summary>
	/// CharaManager calls this on deletion, so neither m_searchEnemy nor TargetObject keeps
	/// pointing at a removed character.
	/// </summary>
	private void DeleteCharaCB(BattleData deleteChara) {
		GameObject deleteObject = deleteChara.gameObject;
		if (null != m_searchEnemy && deleteObject.Equals(m_searchEnemy)) {
			m_searchEnemy = null;
		}
		if (null != TargetObject && deleteObject.Equals(TargetObject.gameObject)) {
			TargetObject = null;
		}
	}

	// ---
	
	private bool IsHateListChanged() {
		// Stops scanning at the first changed entry.
		int i = 0;
		int j = m_hateList.Count;
		bool result = false;
		for (;!result && i < j; ++i) {
			if (m_hateList[i].IsChange) {
				result = true;
			}
		}
		return result;
	}
	
	// ヘイト値をサーバー側へ送信
	private void UpdateHate() {
		// Sends the full list once any entry changed, then clears every IsChange so the next send
		// waits for a new change.
		if (!IsHateListChanged()) {
			return;
		}
		
		BattleObjectProtocolBundle.UpdateHate (battleData.ObjectID, m_hateList);

		// 策定したのをちゃんとリセットする(といった処理なので!)
		for (int i = 0, j = m_hateList.Count; i < j; ++i) {
			m_hateList[i].IsChange = false;
		}
	}
	
	// --------------------------------

	protected virtual void Awake () {
		// Awake runs before Start, so distance helpers work as soon as battleData exists.
		CachedTransform = transform;
	}
	
	public virtual void Start()
	{
		// battleData must be fetched first, since every subscription below, and ObjectStateCtrl
		// itself, go through it.
		battleData = gameObject.GetComponent<BattleData>();

		CharaManager.GetInstance().AddUnderControl(battleData.ObjectID);
		CharaManager.GetInstance().DeleteCharaCallback += DeleteCharaCB;
		
		mobData = battleData.mobData;
		if (null != battleData.ConditionCtrl) {
			battleData.ConditionCtrl.AddHate += AddHate;
		}
		if (null != battleData.DamageCtrl) {
			battleData.DamageCtrl.DamageCB += OnDamage;
		}
		if (null != battleData.HitCtrl)
		{
			battleData.HitCtrl.OnAttackHit += OnAttackHit;
		}


		NetworkManager.ReceiverCL(receiver => {
			receiver.dead_npc += recv_dead_npc;
			receiver.dead_playercharacter += recv_dead_playercharacter;
			receiver.pvp_dead_playercharacter += OnRecvPvPDeadPlayerCharacter;
			receiver.action_notify += recv_action_notify;
		});
		
		AISensorComponent senser = gameObject.AddComponent<AISensorComponent>();
		hateComp = gameObject.AddComponent<AIHateComponent>();

		// The current state is replayed through OnChangeState after subscribing, so a mob already
		// in ADVENT starts its wait.
		ObjectStateCtrl.OnChangeState += OnChangeState;
		ObjectStateCtrl.OnDead += OnDead;
		// ここで呼んどきたい。

		OnChangeState (ObjectStateCtrl, ObjectStateCtrl.GetActiveState(), null);

		if (AIWaitAction == null)
		{
			AIWaitAction = DoWait;
		}
		conditionChoiceTarget = DefaultConditionChoiceTarget;

		// ライジングミュートへの対応等々を目的に 1ビヘイビアない初期化が必要なAIについて初期化処理を遅らせる
		StartCoroutine(StartAI());
	}
	
	/// <summary>
	/// StartCoroutine runs this synchronously up to its first yield, so when not paused OnAIStart
	/// runs within Start; otherwise it retries once per frame until Pause is false.
	/// </summary>
	private IEnumerator StartAI(){
		while(this.Pause == true){
			yield return null;
		}

		OnAIStart ();
	}

	// 死んだら外す
	public virtual void OnDestroy() {
		// Undoes Start's subscriptions and also drops the leader and minion links; battleData and
		// ObjectStateCtrl are null-checked because either may be missing at destruction.
		OnAIDestroy();
		RemoveOrderFromLeader(OnChildActiveAction);
		RemoveMinionsReportListener();
		
		if (null != battleData && null != battleData.DamageCtrl) {
			battleData.DamageCtrl.DamageCB -= OnDamage;
		}
		if (null != battleData && null != battleData.ConditionCtrl) {
			battleData.ConditionCtrl.AddHate -= AddHate;
		}
		
		
		NetworkManager.ReceiverCL(receiver => {
			receiver.dead_npc -= recv_dead_npc;
			receiver.dead_playercharacter -= recv_dead_playercharacter;
			receiver.pvp_dead_playercharacter -= OnRecvPvPDeadPlayerCharacter;
			receiver.action_notify -= recv_action_notify;
		});
		
		if (CharaManager.GetInstance() != null) {
			// 死ぬタイミングによってはIDが空になるのでnullチェックを挟む
			if (null != battleData) {
				CharaManager.GetInstance().RemoveUnderControl(battleData.ObjectID);
			}
			CharaManager.GetInstance().DeleteCharaCallback -= DeleteCharaCB;
		}
		if (null != ObjectStateCtrl) {
			ObjectStateCtrl.OnChangeState -= OnChangeState;
			ObjectStateCtrl.OnDead -= OnDead;
		}
		
		Destroy(gameObject.GetComponent<AISensorComponent>());

		hateComp = null;
		Destroy (gameObject.GetComponent<AIHateComponent> ());
	}
	
	/// <summary>
	/// Does nothing before Start or while dead. The target is updated first so that actions see a
	/// fresh m_targetVector.
	/// </summary>
	protected virtual void Update() {
		if (null == ObjectStateCtrl) {
			return;
		}
		if (battleData.IsDead) {
			return;
		}
		UpdateTarget();				// ターゲットの更新
        // While ConditionCtrl reports stationary, the action is neither stepped nor ended. When
        // its Update returns false, it is disposed and OnActiveActionEnd picks the next one.
        if (m_activeAction != null &&
		    false == battleData.ConditionCtrl.IsStationary() &&
            false == m_activeAction.Update())
        {
            m_activeAction.Dispose();
            m_activeAction = null;
            m_nowAction = AIACTION.NONE;
            OnActiveActionEnd();
        }
		// AIActionが選ばれていなかった場合はWait
		// Wait後は終了後は再度選ばれるはず
		if (m_activeAction == null) {
			// Fallback when nothing was chosen: a 0.5 s wait, after which OnActiveActionEnd gets
			// another chance.
			m_defaultWaitAI.Init(0.5f);
			SetActiveAction(m_defaultWaitAI);
		}
		// ヘイトの更新
		UpdateHate();
		// Hate is sent after the action step so that changes made this frame go out in the same
		// frame.
		UpdatePutinHate();
		
		// ルート移動の更新
		UpdateRouteMove ();
		
		// PrivateFlagの更新
		UpdateChangePrivateFlag ();
	}
	
	/// <summary>
	/// 公開用ヘイト増減用メソッド
	/// </summary>
	/// <returns>The controller collider hit.</returns>
	/// <param name="col">Col.</param>
	public virtual void OnControllerColliderHit (ControllerColliderHit col) {
	}

	/// <summary>
	/// Default accepts every target; derived classes can narrow it.
	/// </summary>
	public virtual bool IsHateAddTarget (BattleData target) {
		return true;
	}

	/// <summary>
	/// Unlike Update, this has no dead or stationary check, so the action's fixed step and route
	/// movement run whenever they exist.
	/// </summary>
	public void FixedUpdate() {
		// 今回はアクションは固定レートで更新する
		if (m_activeAction != null) {
			m_activeAction.FixedUpdate();
		}
		
		FixedUpdateRouteMove();
	}

	/// <summary>
	/// AIActionを直接呼び出して使用する場合に使用拡張メソッド
	/// 通信状態の変化によって呼び出しているAIへの干渉を防ぎます
	/// </summary>
	public void StopAndSetActiveAction(AIActionBase aiAction)
	{
        // Reactivating the current instance does nothing. Otherwise StopActiveAction runs
        // OnActiveActionEnd, and whatever that picks is then replaced by aiAction.
        if (m_activeAction == aiAction)
        {
            return;
        }

		// 一度つまり古いAIを止める
		StopActiveAction();

		// 新しいAIをだす
		SetActiveAction(aiAction);
	}
	
	/// <summary>
	/// Get Action
	/// </summary>
	public AIActionBase GetActiveAction()
	{
		// May return the pause wait while Pause is true.
		return m_activeAction;
	}
	
	/// <summary>
	/// Ignored while paused. The previous action is disposed before replacement, and the new one
	/// gets this AIBase before running.
	/// </summary>
	protected void SetActiveAction(AIActionBase aiAction)
	{
		// 停止中は受け付けない
		if (Pause) {
			return;
		}
		// 入れ替える前に破棄
		if (m_activeAction != null) {
			m_activeAction.Dispose();
		}
        m_activeAction = aiAction;
		m_activeAction.SetAIBase(this);
		m_nowAction = aiAction.Type();
	}
	/// <summary>
	/// 動いているアクションを止める
	/// </summary>
	protected void StopActiveAction() {
		// 停止中は受け付けない
		if (Pause) {
			return;
		}
		// Disposes the running action and immediately asks OnActiveActionEnd for the next; the
		// whole call is ignored while paused.
		if (m_activeAction != null) {
			m_nowAction = AIACTION.NONE;
			m_activeAction.Dispose();
			OnActiveActionEnd();
		}
	}
	
	/// <summary>
	///ターゲットの初期化
	/// </summary>
	private void InitUpdateTarget () 
	{
		// Start of each choice round. The distance minima go back to float.MaxValue and the hate
		// peaks to TolerateHate, so a target needs hate strictly above TolerateHate to pass the
		// IsHatePeak predicates.
		m_nearestDistance = float.MaxValue;	// 一番近い敵
		m_nearestPlayerDistance = float.MaxValue;
		
		m_peakHate = TolerateHate;
		TargetObject = null;
		
		m_peakHateForPlayer = TolerateHate;
		m_peakHateForOther = TolerateHate;
	}
	
	/// <summary>
	/// ターゲットの更新
	/// </summary>
	private void UpdateTarget () {
		// 判定の更新
		m_choiceUpdateTime -= Time.deltaTime;

		// With the default pitch of 0.5 s at 60 fps, a round runs about every 30 frames.
		// TargetObject becomes null when neither the condition function nor any predicate selects
		// someone.
		if (m_choiceUpdateTime < 0) {
			// ターゲットの初期化
			bool isUpdated = false;
			InitUpdateTarget();

			// ターゲット取得の条件
			if (conditionChoiceTarget != null) {
				BattleData battleData = conditionChoiceTarget();
				if (battleData != null) {
					TargetObject = battleData;
					isUpdated = true;
				}
			}
			if (isUpdated == false && m_choiceTarget != null) {
			// ターゲットを見つける
			SortedList<uint, BattleData> list = CharaManager.GetInstance().CharacterList;				
			foreach(var pair in list) {
				if (null == pair.Value) {
					continue;
				}
				if (pair.Value.IsDead) {
					continue;
				}
				if (m_choiceTarget(pair.Value)) {
						TargetObject = pair.Value;
					}
				}
			}
			
			// 判定の初期化
			m_choiceUpdateTime = m_choiceUpdatePitch;
		}

		if (null == TargetObject) {
			return;
		}
		
		m_targetDistance = Vector3.Distance(TargetObject.CachedTransform.position, CachedTransform.position);
		m_targetVector	 = TargetObject.CachedTransform.position - CachedTransform.position;
	}

	/// <summary>
	/// Among the put-in conditions this unit's HitCtrl generated, picks the nearest owner whose
	/// condition still includes PUTIN, or null if there is none.
	/// </summary>
	private BattleData DefaultConditionChoiceTarget() {
		if (null != battleData) {
			BattleData result = null;
			var list = battleData.HitCtrl.GeneratedPutinConditionList;
			foreach (var info in list) {
				if (info.Owner != null && info.IsExistCondition(ConditionAction.PUTIN)) {
					if (result != null) {
						float resdist = Mathf.Abs(Vector3.Distance (battleData.CachedTransform.position, info.Owner.CachedTransform.position));
						float dist = Mathf.Abs(Vector3.Distance (battleData.CachedTransform.position, result.CachedTransform.position));
						if (resdist < dist) {
							result = info.Owner;
						}
					} else {
						result = info.Owner;
					}
				}
			}
			return result;
		}
		
		return null;
	}
	
	private void UpdatePutinHate() {
	}
	
	/// <summary>
	/// ステート変更時に呼ばれる
	/// </summary>
	private void OnChangeState(ObjectStateController object_ctrl, Griffon.ObjectState.OBJECT_STATE state, Griffon.ObjectState.ObjectStateExtend extend) 
	{
		// Only ADVENT and BLOWOFF have handlers; other states are ignored.
		switch(state) {
		case Griffon.ObjectState.OBJECT_STATE.ADVENT:		OnAdventStart();break;
		case Griffon.ObjectState.OBJECT_STATE.BLOWOFF:		OnBlowOffStart();break;
		}
	}
	
	/// <summary>
	/// Returns "-" with no action, "--" with no battleData, "---" when the action isn't a skill
	/// attack, "S" plus the slot key on a NormalId match, and "not find" otherwise.
	/// </summary>
	public string Debug_GetActiveSkillSlotString() {
		if (m_activeAction == null) {
			return "-";
		}
		if (null == battleData) {
			return "--";
		}
		
		AISkillAttack action = m_activeAction as AISkillAttack;
		if (action == null) {
			return "---";
		}
		
		var skill = action.Skill;
		var slotlist = battleData.GetSkillList();
		foreach (var pair in slotlist) {
			if (pair.Value.NormalId == skill.id) {
				return "S " + pair.Key;
			}
		}
		return "not find";
	}


	/// <summary>
	/// MobがDeadしたらBattleData側から啓上報告の受信を行う。
	/// </summary>
	private void recv_dead_npc(uint deadtype, uint playerObjectId, uint npcobjectid, private_drop_struct[] privatedrops, public_drop_struct[] publicdrops)
	{
		// Dropping the dead character's entry keeps it out of later hate sends and hate choices.
		RemoveHate(npcobjectid);
	}

	/// <summary>
	/// PlayerCharacterがDeadしたらBattleData側から啓上報告の受信を行う。
	/// </summary>
	public void recv_dead_playercharacter(uint playerobjectid, uint continuetype, respawn_param_struct respawnparam, ulong no_penalty_limit, ulong penalty_limit)
	{
		// Same removal for a player character that died.
		RemoveHate(playerobjectid);
	}

	private void OnRecvPvPDeadPlayerCharacter(respawn_param_struct respawn_param, uint killingobjectid)
	{
		// PvP deaths carry the player id inside the respawn parameters.
		RemoveHate(respawn_param.playerobjectid);
	}

	// ---
	
	/// <summary>
	/// ルート移動の更新
	/// </summary>
	private void UpdateRouteMove() {
		// Route movement uses smoothDeltaTime here and fixedDeltaTime in FixedUpdateRouteMove.
		if (routeMoveControl == null) {
			return;
		}
		routeMoveControl.UpdateMove(Time.smoothDeltaTime);
	}
	
	/// <summary>
	/// ルート移動の更新
	/// </summary>
	private void FixedUpdateRouteMove() {
		if (routeMoveControl == null) {
			return;
		}
		routeMoveControl.FixedUpdateMove(Time.fixedDeltaTime);
	}

	// 相手のアクション
	private void recv_action_notify(uint UID, uint skillid, uint actionID, vector2_xz_direction position, uint abnormal_status_flag, battle_condition_struct[] battlecondition)
	{
		// Only notifications with a nonzero action id from the current target reach
		// OnTargetActionStart.
		if(actionID == 0){ return; }

		if (TargetObject == null) {
			return;
		}
		if (TargetObject.ObjectID != UID) {
			return;
		}

		var action = (GriffonData.SKILL_ACTION_DATA)SkillActionTableHelper.GetSkillActionData(actionID);
		OnTargetActionStart (action);
	}

	/// <summary>
	/// indexList values are keys into battleData.Parts; each part is requested back at 100 percent
	/// with no conditions and a fresh four-slot private flag.
	/// </summary>
	protected void RequestRegeneratePart(uint[] indexList)
	{
		NetworkManager.SenderCL(sender => {
			int count = indexList.Length;
			request_regenerate_parts_struct[] param = new request_regenerate_parts_struct[count];
			for (int i = 0; i < count; ++i) {
				uint partsIndex = indexList[i];
				var part = battleData.Parts[partsIndex];
				param[i].parentobjectid = battleData.ObjectID;
				param[i].partsobjectid = part.ObjectID;
				param[i].recoverypercentage = 100;
				param[i].condition = new battle_condition_struct[0];
				param[i].privateflag = new uint[4];
			}
			sender.request_regenerate_parts(param);
		});
	}

	protected void RequestRegenerateAllParts()
	{
		NetworkManager.SenderCL(sender => {
			// Expects the Parts keys to run from 0 to Count-1.
			int count = battleData.Parts.Count;
			request_regenerate_parts_struct[] param = new request_regenerate_parts_struct[count];
			for (int i = 0; i < count; ++i) {
				var part = battleData.Parts[(uint)i];
				param[i].parentobjectid = battleData.ObjectID;
				param[i].partsobjectid = part.ObjectID;
				param[i].recoverypercentage = 100;
				param[i].condition = new battle_condition_struct[0];
				param[i].privateflag = new uint[4];
			}
			sender.request_regenerate_parts(param);
		});
	}

	/// <summary>
	/// Goes through AIWaitAction, which holds DoWait or DoWaitWithSpeech, so speaking mobs may talk
	/// on every wait.
	/// </summary>
	protected void ActivateWaitAI(float waitTime)
    {
        AIWaitAction.Invoke(waitTime);
    }

	private void DoWait(float waitTime)
    {
        // Updateから見れてないので待ちAIを設定
        m_waitAI.Init(waitTime);
        // Reuses the shared m_waitAI, separate from the default wait that Update and Pause use.
        SetActiveAction(m_waitAI);
    }

	/// <summary>
	/// Picks the lowest speech HP threshold at or above the current HP percentage and queues every
	/// entry with that threshold. It then rolls 0..99 and walks the queue, adding up Rate, until
	/// the roll is at or below the running sum. For example, at HP 45 with thresholds 100, 50 (rate
	/// 20), 50 (rate 30) and 30, a roll of 35 fails at 20 and passes at 50, choosing the second 50
	/// entry. Rates summing below the roll produce no speech.
	/// </summary>
	private void DoWaitWithSpeech(float waitTime)
	{
		DoWait(waitTime);
		
		// MobSpeechのDropHPとして指定されたHP（GetHp()だと100,90とか）より低くなったら発言
		string speech = string.Empty;
		int hp = GetHpRate();
		
		// MobSpeechの判定に使うキュー確保
		if (validSpeechIndex == null)
		{
			validSpeechIndex = new Queue<int>();
		}
		else
		{
			validSpeechIndex.Clear();
		}
		// 現在のHpよりすぐ下のMobSpeechのDropHPを得る
		float validHp = float.MaxValue;
		SpeechDetails spe;
		for (int i = 0; i < speechDetails.Count; ++i)
		{
			spe = speechDetails[i];
			// A lower threshold that still qualifies resets the queue, so only entries sharing the
			// winning threshold remain, whatever their order in the list.
			if (spe.HP < validHp && spe.HP >= hp) {
				validHp = spe.HP;
				validSpeechIndex.Clear();
			}
			
			if (spe.HP == validHp)
			{
				validSpeechIndex.Enqueue(i);
			}
		}
		
		if (validSpeechIndex.Count == 0)
		{
			return;
		}
		
		int ran = UnityEngine.Random.Range(0, 100);
		float rate = 0f;
		while (validSpeechIndex.Count > 0)
		{
			spe = speechDetails[validSpeechIndex.Dequeue()];
			rate += spe.Rate;
			if (ran <= rate)
			{
				speech = spe.SpeechText;
				break;
			}
		}
		
		if (!string.IsNullOrEmpty(speech))
		{
			ShowSpeechBalloon(speech);
		}
	}

	// ---
	
	protected void ActivateAlignAxisZAI() {
		// Passing null leaves the duration to AIAlignAxis.
		ActivateAlignAxisZAI(null);
	}
	
	protected void ActivateAlignAxisZAI(float? moveTime) {
		m_alignAxisAI.Restart(AIAlignAxis.ALIGNAXIS.AXIS_Z, moveTime);
		SetActiveAction(m_alignAxisAI);
	}

	protected void ActivateSkillAttackAI(AISKILL skillSlot) {
		// Loads the skill from the given slot before restarting; the parameterless overload reruns
		// whatever skill was set last.
		m_skillAttackAI.SetSkill(GetSkill((uint)skillSlot));
		m_skillAttackAI.Restart();
		SetActiveAction(m_skillAttackAI);
	}

	protected void ActivateSkillAttackAI() {
		m_skillAttackAI.Restart();
		SetActiveAction(m_skillAttackAI);
	}
	
	/// <summary>
	/// Slot lookup, then the same path as the SKILL_DATA overload.
	/// </summary>
	protected void ActivateSkillAttackAsIsAI(AISKILL skillSlot) {
		ActivateSkillAttackAsIsAI(GetSkill((uint)skillSlot));
	}
	protected void ActivateSkillAttackAsIsAI(GriffonData.SKILL_DATA skillID) {
		m_skillAttackAsIsAI.SetSkill(skillID);
		m_skillAttackAsIsAI.Restart();
		SetActiveAction(m_skillAttackAsIsAI);
	}

	protected void ActivateApproachAI(float moveTime) {
		// Keeps the approach distance from an earlier call; the two-argument overload sets both
		// values.
		m_approachAI.SetMoveTime(moveTime);
		SetActiveAction(m_approachAI);
	}
	
	protected void ActivateApproachAI(float distance, float moveTime) {
		m_approachAI.SetMoveTime(moveTime);
		m_approachAI.SetDistance(distance);
		SetActiveAction(m_approachAI);
	}

	protected void ActivateMoveAI(Vector3 relativePos, Vector3 objectPos, float moveTime) {
		// The destination is the absolute point objectPos + relativePos, with objectPos also
		// passed on as the reference.
		m_moveAI.SetTarget(relativePos + objectPos, objectPos, moveTime);
		SetActiveAction(m_moveAI);
	}

	protected void ActivateMoveBackwardsAI(float moveTime) {
		m_movBackwardsAI.SetMoveTime(moveTime);
		SetActiveAction(m_movBackwardsAI);
	}

	protected void ActivateKeepRangeAI(float x_distance, float z_distance, bool isLeave, float moveTime) {
		// All four settings are rewritten on each call, so no value carries over from an earlier
		// activation.
		m_keepRangeAI.SetXDistance(x_distance);
		m_keepRangeAI.SetZDistance(z_distance);
		m_keepRangeAI.SetLeave(isLeave);
		m_keepRangeAI.SetMoveTime(moveTime);
		SetActiveAction(m_keepRangeAI);
	}

	protected void ActivateApproachPointAI(float distance, Vector3 targetPos) {
		// Sets the stop distance and the point, then activates the approach.
		m_approachPointAI.SetDistance(distance);
		m_approachPointAI.SetTargetPosition(targetPos);
		SetActiveAction(m_approachPointAI);
	}
}
