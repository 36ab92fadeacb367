/*
 * Fires one tutorial event the first time a collider on a chosen layer stays inside this object's
 * trigger box, then destroys itself. Start turns triggerObject into a layer index, and
 * OnTriggerStay compares each touching collider's layer with it.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class BattleTutorialRect : MonoBehaviour {
    public enum TriggerObject
    {
        MyCharacter = 0,
        FriendCreep = 1,
    }

    private const int NullLayer = -1;

    [SerializeField]
    private int dramaId;
    [SerializeField]
    private TriggerObject triggerObject;
    [SerializeField]
    private bool IsPausePlayer;
    [SerializeField]
    private bool IsPauseAI;

    private bool isFire = false;
	private int targetLayer = NullLayer;

    // Use this for initialization
    void Start () {
        string layerName;
        if (triggerObject == TriggerObject.FriendCreep)
        {
            layerName = "Friend";
        }
        else
        {
            layerName = "MyCharacter";
        }

        if (string.IsNullOrEmpty(layerName))
        {
			Logger.Error("BattleTutorialRect : Target Layer is null");
            Destroy(gameObject);
        }

        targetLayer = LayerMask.NameToLayer(layerName);
    }

    void OnTriggerStay(Collider col) 
    {
		// NameToLayer returns -1 for an unknown layer name, which equals NullLayer and turns the
		// check off.
		if(targetLayer == NullLayer){
			return;
		}
		
        if (isFire) return;
		
        if (col.gameObject.layer == targetLayer)
        {
            // チュートリアルイベントを登録
            BattleTutorialEventController.AddEvent(
                new BattleTutorialEvent(CharacterDramaConstants.BattleTutorialEvent, this.dramaId, this.IsPausePlayer, this.IsPauseAI));
            Destroy(gameObject);
            // Destroy takes effect only at the end of the frame, so this flag stops later
            // OnTriggerStay calls in the same step from queueing a second event.
            isFire = true;
        }
    }
}
