/*
 * Waits for one battle condition, queues a single tutorial event, then destroys its own
 * GameObject. Start picks a coroutine from target, and Update steps it by hand with MoveNext each
 * frame. When the coroutine finishes, Update queues a BattleTutorialEvent, or a
 * BattleTutorialCameraMove carrying the friendly creep found in combat, and clears Observer. Each
 * coroutine waits for the managers it needs, subscribes a lambda that sets a captured flag, polls
 * that flag once per frame, then unsubscribes. With no valid target, Observer stays null and the
 * object is destroyed on its first Update.
 */
using UnityEngine;
using Game.Manager;
using System.Collections;
using Griffon.mission_protocol;
using System;

/// <summary>
/// Observeを監視して、監視対象をフックします。
/// </summary>
public class BattleTutorialObserve : MonoBehaviour
{
    /// <summary>
    /// 監視対象
    /// </summary>
    public enum WatchTarget
    {
        None                = 0,

        // 行動パターン
        FriendCreepPop      = 1,  // フレンドクリープが出現する
        EnemyCreepPop       = 2,  // エネミークリープが出現する
        CreepCombat         = 3,  // クリープが戦う
    }

    [SerializeField]
    private int dramaId;
    [SerializeField]
    private WatchTarget target;
    [SerializeField]
    private bool IsPausePlayer;
    [SerializeField]
    private bool IsPauseAI;

    /// <summary>
    /// Holds the running coroutine; null means it finished or never started, and either case makes
    /// Update destroy the object.
    /// </summary>
    private IEnumerator Observer;
    /// <summary>
    /// Set by the combat lambda to the attacker if it is a teammate, otherwise to the target if
    /// that is; it stays null when neither is.
    /// </summary>
    private GameObject combatFiendCleep;


    // Use this for initialization
    void Start()
    {
        // 監視対象が指定がない場合、エラーを出す
        switch (target)
        {
            case WatchTarget.FriendCreepPop:
            case WatchTarget.EnemyCreepPop:
                Observer = ObserveCreepPop();
                break;

            case WatchTarget.CreepCombat:
                Observer = ObserveCreepCombat();
                break;

            default:
                Logger.Error("BattleTutorialObserve : WatchTarget is null");
                break;
        }
    }

    /// <summary>
    /// 更新。
    /// </summary>
    void Update()
    {
        // MoveNext returning false means the coroutine reached its end, so the event is queued
        // once before Observer is cleared.
        if (Observer != null && !Observer.MoveNext())
        {
            // チュートリアルイベントを登録
			if(target != WatchTarget.CreepCombat) {
				BattleTutorialEventController.AddEvent(
					new BattleTutorialEvent(CharacterDramaConstants.BattleTutorialEvent, this.dramaId, this.IsPausePlayer, this.IsPauseAI));
			}
			else {
				BattleTutorialEventController.AddEvent(
					new BattleTutorialCameraMove(CharacterDramaConstants.BattleTutorialEvent, this.dramaId, this.IsPausePlayer, this.IsPauseAI, combatFiendCleep));
			}
			Observer = null;
        }

        // 監視終了したらゲームオブジェクトを破壊する。
        if (Observer == null)
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// クリープの出現を監視
    /// </summary>
    /// <returns></returns>
    IEnumerator ObserveCreepPop()
    {
        // Polls until both the battle scene and the character manager exist, because the
        // subscription below needs both.
        while (MonoInstance<BattleScene>.GetInstance() == null || CharaManager.GetInstance() == null)
        {
            yield return null;
        }

        // 監視対象を設定
        bool isFriend = (target == WatchTarget.FriendCreepPop) ? true : false;

        // 味方チームIDを取得
        int selfTeam = CharaManager.GetInstance().SelfTeamID;

        // クリープ監視
        BattleScene battleScene = MonoInstance<BattleScene>.GetInstance();
        bool isPop = false;
        Action<npcinformation[]> popNotify = (obj) =>
        {
            foreach (var npc in obj)
            {
                // Matches the side asked for: with self team 1, FriendCreepPop and an NPC of team
                // 1 give true == true, while EnemyCreepPop and an NPC of team 2 give false ==
                // false; either sets the flag.
                if (isFriend == (npc.baseinfo.teamid == selfTeam))
                {
                    isPop = true;
                    break;
                }
            }
            if (isPop == false) return;
        };
        battleScene.OnPopNPC += popNotify;

        // 監視
        while (isPop == false) yield return null;

        // 監視解除
        if (MonoInstance<BattleScene>.GetInstance() != null)
        {
            // The scene is fetched again before unsubscribing because it may have been destroyed
            // while waiting.
            MonoInstance<BattleScene>.GetInstance().OnPopNPC -= popNotify;
        }
    }

    /// <summary>
    /// クリープが戦闘を開始するまで監視
    /// </summary>
	/// <returns></returns>
    IEnumerator ObserveCreepCombat()
    {
        while (CharaManager.GetInstance() == null || 
				CharaManager.GetInstance().ObjectProtocolDispatcher == null)
        {
            yield return null;
        }

        // サーバー通信用dispatcher
        BattleObjectProtocolDispatcher dispatcher = CharaManager.GetInstance().ObjectProtocolDispatcher;

        // 監視
        bool isStartCombat = false;
        Action<attack_param_struct> attackNotify = (obj) =>
        {
            var attcker = CharaManager.GetInstance().GetCharacterData(obj.objectid);
            var attacked = CharaManager.GetInstance().GetCharacterData(obj.targetobjectid);
            if (attcker == null || attacked == null) return;
            // Both sides must be mobs, so attacks involving a player character are ignored.
            if (attcker.IsMob == false || attacked.IsMob == false) return;
			isStartCombat = true;

			if(CharaManager.IsMyTeammate(attcker.TeamId)) {
				combatFiendCleep = attcker.gameObject;
			}
			else if(CharaManager.IsMyTeammate(attacked.TeamId)) {
				combatFiendCleep = attacked.gameObject;
			}
		};
        dispatcher.AttackNotifyEvent += attackNotify;

        // 監視
        while (isStartCombat == false) yield return null;

        // 監視解除
		if (CharaManager.GetInstance() != null &&
			CharaManager.GetInstance().ObjectProtocolDispatcher != null)
        {
            CharaManager.GetInstance().ObjectProtocolDispatcher.AttackNotifyEvent -= attackNotify;
        }
    }
}
