/*
 * Runs a simplified character creation in which the player only picks a gender. After a
 * confirmation dialog, Decision fills the shared making data with that gender's serialized face
 * and hair defaults, the current creation slot and a default name. It then asks the server to
 * create the character and log in. On success it loads the character model, saves a face snapshot
 * for the slot and, once the completion event reports back, requests the home scene. Open resets
 * the shared data, and Close destroys the preview model and drops the cached data reference.
 */
using System.Collections;
using UnityEngine;
using Solleren.Griffon;
using Solleren.Griffon.Network;

public class UISimpleCharacterMake : WindowBase {
	[SerializeField]
	private GameObject viewModelParent;
	[SerializeField]
	private Camera snapshotCamera;
	private GameObject viewModel;
	
	private PreviewModelData modelData;
	/// <summary>
	/// Fetched lazily from the shared character-make model and cached until Close clears it.
	/// </summary>
	public PreviewModelData MakingData {
		get {
			if (modelData == null) {
				modelData = Griffon.Models.CharacterMakeModel.Myself.MakingData;
			}
			return modelData;
		}
	}

	[SerializeField]
	private int maleFace = 1;
	[SerializeField]
	private int maleHair = 1;
	[SerializeField]
	private int maleHairColor = 1;
	[SerializeField]
	private int femaleFace = 1;
	[SerializeField]
	private int femaleHair = 1;
	[SerializeField]
	private int femaleHairColor = 1;

	public override void Open() {
		base.Open();
		// reset data
		Griffon.Models.CharacterMakeModel.Myself.ResetData();
		
		// Event : "キャラクター作成"
		EventTriggerExtensions.Event_CharacterMake_Enter(new EventTrigger());
	}
	
	public override void Close() {
		base.Close();
		if (viewModel != null) {
			Destroy(viewModel);
		}
		modelData = null;
		
		// Event : "キャラクター作成終了"
		EventTriggerExtensions.Event_CharacterMake_Exit(new EventTrigger());
	}
	
	private static System.Action clm;
	
	private void OnBackButton()
	{
		// A player with no character yet returns to the title scene; anyone else goes to character
		// selection.
		if(Griffon.Models.UserInfoModel.Get().IsFirstMyCharacter()) {
			TitleScene.RequestSceneMove(TitleScene.InitializeSceneType.Title);
		} else {
			WindowManager.CreateAndOpen(Window.WindowIndex.CharacterSelect);
		}
		Close();
	}

	private void OnMaleButton() {				
		CommonDialog.Open_OkCancel(StringTableHelper.GetStringData(1, 30),
			new CommonDialog.ResultAction(
				()=>{
					Decision(GENDER.MALE, maleFace, maleHair, maleHairColor);
				}),
			null);
	}
	
	private void OnFemaleButton() {		
		CommonDialog.Open_OkCancel(StringTableHelper.GetStringData(1, 31),
			new CommonDialog.ResultAction(
				()=>{
					Decision(GENDER.FEMALE, femaleFace, femaleHair, femaleHairColor);
				}),
			null);
	}
	
	private void Decision(GENDER gender, int face, int hair, int hair_color) {
			MakingData.SetGender(gender);
			MakingData.face = face;
			MakingData.hairstyle = hair;
			MakingData.haircolor = hair_color;
			
			// キャラクター作成終了
			MakingData.slot = Griffon.Models.UserInfoModel.Get().CharacterMakeSlot;
			// The default name is string table entry (1, 10) followed by the slot number, e.g.
			// slot 2 appends "2".
			MakingData.name = StringTableHelper.GetStringData(1, 10) + MakingData.slot.ToString();
			
			var myModel = Griffon.Models.CharacterMakeModel.Myself;
			// Only the success callback continues; the failure callback does nothing here.
			myModel.SendCreateCharacterAndLogin(() => {
				// 初期キャラセットアップ完了を通知
				Analytics.GetInstance().NotifyCharacterSetupCompleted();
				
				StartCoroutine(MakeComplete());
			}, () => {
			});
	}
	
	private IEnumerator MakeComplete() {
		// Viewモデル読み込み開始
		yield return StartCoroutine(ModelSnapShot());
		
		EventTriggerExtensions.Event_CharacterMake_Complete(new EventTrigger() {
			OnResult = () => {
				SceneManager.RequestScene("HomeScene");				
			}
		});
	}
	
	/// <summary>
	/// キャラのモデルをレストア
	/// </summary>
	private IEnumerator ModelSnapShot() {
		// レストア
		if (viewModel != null) {
			Destroy(viewModel);
		}
		
		// ロード
		var waitLoading = setupViewModel(viewModelParent, MakingData, (GameObject madeObject) => {
			viewModel = madeObject;
		});
		// The loader is stepped by hand, one step per frame, so the snapshot is taken only after
		// the loader has run to completion.
		while(waitLoading.MoveNext()) {
			yield return null;
		}
				
		// snapshotの保存
		var snapshot = GetComponent<CameraSnapshot>();
		// No snapshot is saved if this object has no CameraSnapshot component.
		if (snapshot != null) {
			AvatarSnapshot.SaveAvatarFaceSnapshot(snapshot, snapshotCamera, MakingData.slot);
		}
	}
	
	/// <summary>
	/// モデルViewのセットアップ
	/// </summary>
	private IEnumerator setupViewModel(GameObject viewParentObject, PreviewModelData viewData, System.Action<GameObject> onLoadEnd) {
		GameObject view_model = null;					
		
		var characterGenerator = new PreviewPlayerCharacter(viewData);
		var waitLoading = characterGenerator.MakePlayerCharacter(0, (GameObject viewObject, MotionController motionCtrl) => {
			view_model = viewObject;
		});
		while(waitLoading.MoveNext()) {
			yield return null;
		}
		// リンク
		Griffon.Utility.LinkObjectAndLayer(viewParentObject, view_model);
		// The model is linked under the given parent before onLoadEnd receives it.
		onLoadEnd(view_model);
	}
}
