/*
 * Shows the party's rare-monster encounter bonus, but only during SHARD battles. On enable it
 * hides itself outside SHARD mode and hooks the result-start event so it hides when the battle
 * ends. It then starts a coroutine that waits frame by frame for the party manager before
 * subscribing to member updates. Each update reads the encounter rate and shows the panel only
 * when that rate is positive.
 */
using UnityEngine;
using System.Collections;
using Game.Manager;
using Game.Action;

public class UIBtlRareMonsterAbilityInfo : GriffonBehaviour
{
    [SerializeField] private GameObject infoRoot;
    [SerializeField] private UILabel abilityText;

    private void OnDestroy()
    {
    }

    private void OnEnable()
    {
        // Outside SHARD mode the object deactivates itself. That triggers OnDisable, whose
        // removals of handlers that were never added have no effect on C# events.
        if (GameMainObject.GetInstance().NowBattleMode != Solleren.Griffon.Network.ROOM_TYPE.SHARD)
        {
            gameObject.SetActive(false);
            return;
        }

        var battleUIMain = MonoInstance<BtlUIMain>.GetInstance();
        if (battleUIMain != null)
        {
            battleUIMain.notify_result_start += notify_result_start;
        }

        infoRoot.SetActive(false);
        // The panel starts hidden, and the coroutine decides visibility once the party manager
        // exists.
        StartCoroutine(RegisterActionPartyCallback());
    }

    private void OnDisable()
    {
        // 離脱時
        if (ActionPartyManager.GetInstance() != null)
        {
            ActionPartyManager.GetInstance().ActionUpdateMember -= NotifyUpdateMember;
        }

        var battleUIMain = MonoInstance<BtlUIMain>.GetInstance();
        if (battleUIMain != null)
        {
            battleUIMain.notify_result_start -= notify_result_start;
        }
    }

    private void notify_result_start(string result)
    {
        gameObject.SetActive(false);
    }

    private IEnumerator RegisterActionPartyCallback()
    {
        ActionPartyManager mgr = null;
        while (true)
        {
            mgr = ActionPartyManager.GetInstance();
            if (mgr != null)
            {
                break;
            }

            yield return null;
        }

        mgr.ActionUpdateMember += NotifyUpdateMember;
        // Passing null works because the handler ignores its argument and reads the rate directly
        // from the manager.
        NotifyUpdateMember(null);   // 現状を更新
    }

    private void NotifyUpdateMember(System.Collections.Generic.List<ActionPartyManager.MemberInfo> members)
    {
        float rate = ActionPartyManager.GetInstance().GetRareMonsterEncounterRate();
        // Comparing with float.Epsilon hides the panel when the rate is zero. The text then shows
        // rate + 1; for example, a rate of 0.5 is formatted as 1.5.
        infoRoot.SetActive(rate > float.Epsilon);

        // メンバーの表示情報を更新
        if (infoRoot.IsActiveInHierarchy())
        {
            abilityText.text = string.Format(StringTableHelper.GetStringData(57,200), rate + 1);
        }
    }
}
