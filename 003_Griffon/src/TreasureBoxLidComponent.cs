/*
 * Ties a treasure box lid animation to the HP held by the BattleData on RootObject. The clip
 * starts at Start and is then scrubbed every frame.
 */
using UnityEngine;

public class TreasureBoxLidComponent : MonoBehaviour {

	//宝箱の蓋
	public GameObject RootObject;
	public AnimationClip LibMotion;

	readonly string AnimName = "LibMotion";
	Animation	anim;
	BattleData battleData;


	void Start () {
		anim = gameObject.GetComponent<Animation>();
		if (anim == null) {
			anim = gameObject.AddComponent<Animation>();
		}
		anim.AddClip(LibMotion, AnimName);
		anim.Play(AnimName);

		battleData = RootObject.GetComponent<BattleData>();
	}
	
	void Update () {
		// For example, MaxHp 200 and NowHp 50 set the time to 0.75 of the clip length, so full HP
		// shows the first frame and zero HP the last.
		anim[AnimName].time = 
			LibMotion.length * (1.0f-(float)battleData.NowHp / battleData.MaxHp);
	}
}
