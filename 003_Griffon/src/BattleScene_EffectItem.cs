/*
 * Spawns stage event effects and registers path finding obstacles. Star monster effects appear at
 * the fixed belt offset, and the death effect depends on whether the enemy team caused it. Tower
 * and NPC damage collision boxes are added to path finding as box obstacles.
 */
using UnityEngine;
using Solleren.Griffon.Network;

public partial class BattleScene : MonoInstance<BattleScene>
{
    #region ステージイベント
    /// <summary>
    /// 星を出現させます
    /// </summary>
    public void OnPopStarMonster()
    {
        EffectLoadNotification notify = new EffectLoadNotification(this.effectOwner);
        notify.OnResultGameObject = (fx) => { fx.transform.position = this.BeltEffectOffset; };

        this.effectRoot.CreateEffect(60002121, false, notify);
    }

    /// <summary>
    /// 星を消滅させます
    /// </summary>
    public void OnDeadStarMonster(Griffon.mission_protocol.enum_deadtype deadType)
    {
        EffectLoadNotification notify = new EffectLoadNotification(this.effectOwner);
        notify.OnResultGameObject = (fx) => { fx.transform.position = this.BeltEffectOffset; };

        // An enemy team death picks one effect; any other dead type picks the other.
        if (deadType == Griffon.mission_protocol.enum_deadtype.DEADTYPE_ENEMYTEAM)
        {
            this.effectRoot.CreateEffect(60002122, false, notify);
        }
        else
        {
            this.effectRoot.CreateEffect(60002123, false, notify);
        }
    }

    /// <summary>
    /// 拠点が出現しました。障害物として登録します
    /// </summary>
    /// <param name="gameObj"></param>
    public void OnPopTower(GameObject gameObj)
    {
        // Towers become obstacles only in tutorial and team PvE quests.
        if (GameMainObject.GetInstance().NowBattleMode == ROOM_TYPE.QUEST_TUTORIAL ||
            GameMainObject.GetInstance().NowBattleMode == ROOM_TYPE.QUEST_TEAM_SELECTED_PVE)
        {
            // 障害物登録
            Transform damageColider = gameObj.transform.Find("DamageCollision");
            Game.Manager.ManagerBase<PathFindingManager>.GetInstance().AddBoxObstacle(damageColider);
        }
    }

    /// <summary>
    /// NPCが表示された時の処理。
    /// </summary>
    /// <param name="gameObj"></param>
    public void OnPopNpc(GameObject gameObj)
    {
        var pathfinding = Game.Manager.ManagerBase<PathFindingManager>.GetInstance();
        // NPCs that pop before path finding is initialized are not registered.
        if (!pathfinding.IsInitialized())
        {
            return;
        }
        // 障害物登録
        Transform damageColider = gameObj.transform.Find("DamageCollision");
        pathfinding.AddBoxObstacle(damageColider);
    }
    #endregion
}
