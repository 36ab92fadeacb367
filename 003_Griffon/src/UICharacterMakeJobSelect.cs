/*
 * Drives the job-select window: the left and right buttons step through three job categories and
 * rotate CameraRoot toward the chosen category's angle, which is read from the view root's table.
 * The turn is animated in Update. When it ends, the name sprites, info sprites and OK button label
 * are refreshed for the new category. Input is ignored while the camera turns. The decision button
 * stores the category's base job in the shared character-make data and then invokes OnNext.
 */
using UnityEngine;
using Solleren.Griffon;
using Solleren.Griffon.Network;

public class UICharacterMakeJobSelect : WindowBase {
	/// <summary>
	/// ビューのカメラルートのオブジェクト
	/// </summary>
	[SerializeField]
	private GameObject CameraRoot;
	[SerializeField]
	private CharacterMakeJobSelectViewRoot viewRoot;
	 
	[SerializeField]
	private UICharacterMakeJobSelectJobNameRoot NameRoot;
	[SerializeField]
	private UICharacterMakeJobSelectJobInfoRoot InfoRoot;
	[SerializeField]
	private WindowBase JobDetail;
	[SerializeField]
	private UILabel OKButtonLabel;

	public System.Action OnBack;
	public System.Action OnNext;
	
	[SerializeField]
	private float moveTime = 0.8f;
	
	private float nowTime;
	private float nowCameraAngle;
	private float startCameraAngle;
	private float targetCameraAngle;
	private bool isMoving = false;
	
	private int categoryIndex;
	
	/// <summary>
	/// Same category order as the view root inserts them; categoryIndex wraps within 0 to 2.
	/// </summary>
	private JOB_CATEGORY[] categoryTable;
	
	private JOB_CATEGORY NowCategory {
		get{ 
			return categoryTable[categoryIndex];
		}
	}

	public UICharacterMakeJobSelect() {
		categoryTable = new JOB_CATEGORY[] { JOB_CATEGORY.WARRIOR_CATEGORY, JOB_CATEGORY.MAGICIAN_CATEGORY, JOB_CATEGORY.FIGHTER_CATEGORY };
	}
	
	private void Start() {
	}
	
	public void Setup() {
		viewRoot.Setup();
		UpdateCategory(NowCategory);
	}
	
	public override void Open() {
		base.Open();
		Setup();
		JobDetail.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Lボタン タップ時
	/// </summary>
	private void OnClickLeftButton() {
		if (isMoving) {
			return;
		}
		
		categoryIndex++;
		if(categoryIndex > 2) categoryIndex = 0;
		UpdateTargetAngle();
	}
	
	/// <summary>
	/// Rボタン タップ時
	/// </summary>
	private void OnClickRightButton() {
		if (isMoving) {
			return;
		}
		
		categoryIndex--;
		if(categoryIndex < 0) categoryIndex = 2;
		UpdateTargetAngle();
	}
	
	/// <summary>
	/// 目的角度の計算
	/// </summary>
	private void UpdateTargetAngle() {
		startCameraAngle = nowCameraAngle;
		// Takes the shorter way round. With angles 0, 120 and 240, going from 0 to 240 targets
		// -120, and going from 240 to 0 targets 360.
		targetCameraAngle = viewRoot.categoryObjects[NowCategory].angle;
		
		// fix target angle. max angle is 180 deg.
		if (targetCameraAngle - startCameraAngle > 180.0f) {
			targetCameraAngle = (targetCameraAngle - 360);
		} else if (startCameraAngle > 180.0f && (startCameraAngle - targetCameraAngle) > 180.0f) {
			targetCameraAngle = 360.0f;
		}
		
		nowTime = Time.time;
		isMoving = true;
	}
		
	/// <summary>
	/// 角度の線形移動
	/// </summary>
	private void UpdateAngleLinerMove() {
		if (isMoving) {
			// Elapsed time grows by both the frame time and smoothDeltaTime each frame. With
			// steady frames, rate passes 1 after about half of moveTime, 0.4 seconds by default.
			nowTime -= Time.smoothDeltaTime;
			bool isAngleMove = false;
			
			// calc angle
			float rate = (Time.time - nowTime) / moveTime;
			nowCameraAngle = Mathf.SmoothStep(startCameraAngle, targetCameraAngle, rate);
			
			// 角度による移動の終了チェック
			if (rate > 1.0f) {
				if (targetCameraAngle < 0.0f) {
					targetCameraAngle = targetCameraAngle + 360.0f;
				} else if (targetCameraAngle >= 360.0f) {
					targetCameraAngle = targetCameraAngle - 360.0f;
				}
				isAngleMove = true;
				nowCameraAngle = targetCameraAngle;
			}
			
			// 初期設定の角度と合わせる
			var rot = CameraRoot.transform.localRotation;
			// Only yaw is animated; pitch and roll keep their current values.
			CameraRoot.transform.localRotation = Quaternion.Euler(rot.eulerAngles.x, nowCameraAngle, rot.eulerAngles.z);
			
			if (isAngleMove) {
				UpdateCategory();
				isMoving = false;
			}
		}
	}
	
	private void UpdateCategory() {
		UpdateCategory(NowCategory);
	}
	
	private void UpdateCategory(JOB_CATEGORY category) {
		var root = viewRoot.GetJobCategoryDataFromCategory(category);
		if (root == null) {
			return;
		}	
		NameRoot.Setup(root);
		InfoRoot.Setup(root);

		// The OK label uses string table entry (1, 50) as a format string filled with the base
		// job's name. The label is left unchanged when no job data is found.
		var data = JobTableHelper.GetJobData(root.Base.Job);
		
		if(data != null) {
			OKButtonLabel.text = string.Format(StringTableHelper.GetStringData(1, 50), data.Name);
		}
	}
	
	private void Update() {
		UpdateAngleLinerMove();
	}
	
	private void OnClickJobDetail() {
		if (JobDetail.IsOpen()) {
			return;
		}
		JobDetail.Open();
	}
	
	private void OnClickBack() {
		if (OnBack != null) {
			OnBack();
		}
	}
	
	private void OnClickDecision() {
		if (isMoving) {
			return;
		}
		var root = viewRoot.GetJobCategoryDataFromCategory(NowCategory);
		if (root == null) {
			return;
		}
		
		var baseJob = root.Base.Job;
		
		var jobData = JobTableHelper.GetJobData(baseJob);
		// Only a primary job may be chosen; otherwise an error is logged and nothing is stored.
		if (jobData == null || jobData.IsPrimary != true) {
			Logger.Error("CharaMakeJobSelect : " + baseJob.ToString() + " is not BaseJob!");
			return;
		}
		
		// jobを決める
		var model = Griffon.Models.CharacterMakeModel.Myself;
		model.MakingData.SetJob(baseJob);
		
		// 次の画面
		if (OnNext != null) {
			OnNext();
		}
	}
}
