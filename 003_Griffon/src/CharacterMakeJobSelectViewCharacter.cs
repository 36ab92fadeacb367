/*
 * Builds the 3D preview model for one job on the job-select screen. Setup reads appearance and
 * equipment from the shared character-make model's per-job view data and turns each equipped item
 * into a model ID. It then starts an asynchronous load, and the load's callback attaches the model
 * under this object and plays the configured motion.
 */
using UnityEngine;
using Solleren.Griffon.Network;

/// <summary>
/// キャラクター作成 ジョブ選択のキャラクター３Dモデル
/// </summary>
public class CharacterMakeJobSelectViewCharacter : GriffonBehaviour {
	private GameObject viewModel = null;
	[SerializeField]
	public JOB Job = JOB.JOB_NUM;
	private string playMotionName = "FREE";

	/// <summary>
	/// Returns 0 when the item ID has no equipment table entry, so a missing slot loads no part
	/// model.
	/// </summary>
	private int GetEquipItemModelID(int itemID) {
		var equip = EquipmentItemTableHelper.GetEquipItem(itemID);
		if (equip == null) {
			return 0;
		}
		return equip.model_id;
	}
	
	public void Setup() {
		// check model
		if (viewModel != null) {
			Destroy(viewModel);
		}
		
		// setup model
		var model = Griffon.Models.CharacterMakeModel.Myself;
		var mdata = model.GetJobSelectViewData(Job);
		
		// player character
		var data = new PreviewModelData();
		data.job = Job;
		data.gender = mdata.Gender;
		data.face = mdata.Face;
		data.hairstyle = mdata.Hairstyle;
		data.haircolor = mdata.Haircolor;
		data.head = GetEquipItemModelID(mdata.Head);
		data.body = GetEquipItemModelID(mdata.Body);
		data.leg = GetEquipItemModelID(mdata.Leg);
		data.accessory1 = 0;
		data.accessory2 = 0;
		data.weaponLeft = GetEquipItemModelID(mdata.WeaponLeft);
		data.weaponRight = GetEquipItemModelID(mdata.WeaponRight);
		// The job's enum value times ten, e.g. value 2 gives 20, is passed to the loader.
		uint jobID = (uint)(int)Job*10;
		var generator = new PreviewPlayerCharacter(data);
		try {
			StartCoroutine(generator.MakePlayerCharacter(jobID, (GameObject loadObject, MotionController motionCtrl) => {
				if (this.gameObject == null || loadObject == null) {
					return;
				}
				viewModel = loadObject;
				Griffon.Utility.LinkObjectAndLayer(this.gameObject, viewModel);			
				motionCtrl.RegisterMotion((MOTION_ID)mdata.MotionID);
				motionCtrl.InstantPlayMotion((MOTION_ID)mdata.MotionID);
			}));
		} catch {
			viewModel = null;
		}
	}
	
	/// <summary>
	/// Restarts the "FREE" clip on the model's legacy Animation component whenever this object is
	/// re-enabled, once a model has loaded.
	/// </summary>
	private void OnEnable() {
		if (viewModel != null) {
			viewModel.animation.Play(playMotionName);
		}
	}
}
