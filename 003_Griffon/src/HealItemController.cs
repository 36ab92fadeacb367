/*
 * Pickup item that checks each frame whether a player character touches it on the ground plane. On
 * contact it sends a touch request with its ObjectId and destroys itself. It is also destroyed
 * when the server reports a potion condition for its ObjectId. That handler is registered in Start
 * and removed in OnDestroy.
 */
using UnityEngine;
using Griffon.mission_protocol;
using Game.Manager;

public class HealItemController : GriffonBehaviour
{
    private const float Radius = 0.3f;
    public dropitemtype itemType;

	public uint ObjectId { get; set; }

    // Use this for initialization
    void Start()
    {
        NetworkManager.ReceiverCL(receiver => receiver.add_potion_condition += OnRecvAddPotionCondition);
    }

    void OnDestroy()
    {
        NetworkManager.ReceiverCL(receiver => receiver.add_potion_condition -= OnRecvAddPotionCondition);
    }

    // Update is called once per frame
    void Update()
    {
        ColliderCheck();    
    }
    /// <summary>
    /// アイテムの当たり判定
    /// </summary>
    private void ColliderCheck()
    {
        if(CharaManager.GetInstance() == null)
        {
            return;
        }
        // Height is ignored: distance is measured on x and z only.
        var thisPos = new Vector2(transform.position.x, transform.position.z);
        var list = CharaManager.GetInstance().CharacterList;
        foreach(var pair in list)
        {
            BattleData obj = pair.Value;
            if(obj == null)
            {
                continue;
            }
            if(obj.IsPlayer == false)
            {
                continue;
            }
            var charaPosition = obj.CachedTransform.position;
            var targetPos = new Vector2(charaPosition.x, charaPosition.z);
            // Example: a player with BodyRadius 0.5 picks up the item when closer than 0.8.
            if(Vector2.Distance(targetPos, thisPos) < obj.BodyRadius + HealItemController.Radius)
            {
                // とれた
                NetworkManager.SenderCL(sender => sender.Sendrequest_touch_object(ObjectId));
                Destroy(gameObject);
            }
            
        }
    }

	void OnRecvAddPotionCondition(uint potionObjectId, uint objectId, uint conditionId, uint targetStatus, int statusUp, battle_condition_struct[] conditions)
	{
		if (potionObjectId == ObjectId)
		{
			Destroy(gameObject);
		}
	}
}
