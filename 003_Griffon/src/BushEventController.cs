/*
 * Trigger volume for one bush: while a character's collider stays inside, a character under local
 * control receives this bush's ID through its bush state controller.
 */
using UnityEngine;
using Game.Manager;

public class BushEventController : MonoBehaviour
{

    public int bushID;

    void OnTriggerStay(Collider col)
    {
        if (CharaManager.GetInstance() != null)
        {
            BattleData battleData = CharaManager.GetInstance().GetCharacterData(col.gameObject);

            if (battleData != null && CharaManager.GetInstance().IsUnderControl(battleData.ObjectID))
            {
                battleData.BushCtrl.StayBush(this);
            }
        }
    }
}
