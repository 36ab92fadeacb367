/*
 * Holds the three job categories of the job-select scene, arranged on a circle, and their shared
 * background. SetupObjectTable maps each category to its scene object and an angle. Setup fills
 * that table once, rebuilds every category's models and instantiates the background a single time.
 * Callers then look categories up by JOB_CATEGORY and read their angles to turn the camera.
 * Because it runs in edit mode, ticking resetPosition in the inspector repositions the categories
 * once from Update.
 */
using UnityEngine;
using System.Collections.Generic;
using Solleren.Griffon.Network;

[ExecuteInEditMode]
public class CharacterMakeJobSelectViewRoot : GriffonBehaviour {
	[SerializeField]
	private CharacterMakeJobSelectViewCategory WarriorCategory;
	[SerializeField]
	private CharacterMakeJobSelectViewCategory FighterCategory;
	[SerializeField]
	private CharacterMakeJobSelectViewCategory MagicianCategory;
	
	[SerializeField]
	private GameObject BackGroundPrefab;
	private GameObject backGroundObject;
	
	/// <summary>
	/// ジョブカテゴリオブジェクト
	/// </summary>
	public class JobCategoryObject {
		public JobCategoryObject(CharacterMakeJobSelectViewCategory _categoryObject) {
			categoryObject = _categoryObject;
		}
		public float angle { get; set; }
		public CharacterMakeJobSelectViewCategory categoryObject { get; set; }
	}
	
	[SerializeField]
	private float PositionRadius = 2.0f;

	public Dictionary<JOB_CATEGORY, JobCategoryObject> categoryObjects { get; private set; }
	
	// テスト用machine build時にchangeする
	[SerializeField]
	private bool resetPosition = false;
	
	/// <summary>
	/// Builds the table only on the first call; later calls return at once, so the angles stay
	/// fixed.
	/// </summary>
	public void SetupObjectTable() {
		
		if (categoryObjects != null) {
			return;
		}
		categoryObjects = new Dictionary<JOB_CATEGORY, JobCategoryObject>();
		categoryObjects.Add(JOB_CATEGORY.WARRIOR_CATEGORY, new JobCategoryObject(WarriorCategory));
		categoryObjects.Add(JOB_CATEGORY.MAGICIAN_CATEGORY, new JobCategoryObject(MagicianCategory));
		categoryObjects.Add(JOB_CATEGORY.FIGHTER_CATEGORY, new JobCategoryObject(FighterCategory));
		
		float angle = 0;
		// With three entries the step is 120 degrees, so the categories get 0, 120 and 240 in
		// enumeration order.
		float angleDef = 360.0f / categoryObjects.Count;
		foreach(var obj in categoryObjects) {
			obj.Value.angle = angle;
			angle += angleDef;
		}
	}
	
	public void Setup() {
		SetupObjectTable();
		WarriorCategory.Setup();
		MagicianCategory.Setup();
		FighterCategory.Setup();

		// Instantiated only once. Every descendant is moved to this object's layer, and the copy
		// is parented here with identity local position, rotation and scale.
		if (BackGroundPrefab && (backGroundObject == null)) {
			backGroundObject = Instantiate(BackGroundPrefab) as GameObject;
			if (backGroundObject != null) {
				var allTransform = backGroundObject.GetComponentsInChildren<Transform>();
				foreach (var t in allTransform) {
					t.gameObject.layer = this.gameObject.layer;
				}
			
				backGroundObject.transform.parent = this.gameObject.transform;
				backGroundObject.transform.localPosition = Vector3.zero;
				backGroundObject.transform.localRotation = Quaternion.identity;
				backGroundObject.transform.localScale = Vector3.one;
			}
		}
	}
	
	private void Update() {
		if (resetPosition) {
			ResetPosition();
			resetPosition = false;
		}
	}

	/// <summary>
	/// Needs categoryObjects already built by SetupObjectTable. Places each category at
	/// PositionRadius on the XZ plane: angle 0 gives (0, 0, R) and angle 120 gives about (0.87R, 0,
	/// -0.5R).
	/// </summary>
	private void ResetPosition() {
		// adjust
		this.gameObject.transform.localRotation = Quaternion.Euler(0, 180.0f, 0);
		// setting
		float angle = 0.0f;
		float angleDef = 360.0f / categoryObjects.Count;
		foreach (var obj in categoryObjects) {
			var translate = new Vector3(Mathf.Sin(angle*Mathf.Deg2Rad), 0.0f, Mathf.Cos(angle*Mathf.Deg2Rad));
			var model = obj.Value.categoryObject.transform;
			model.localPosition = PositionRadius * translate;
			model.localRotation = Quaternion.Euler(0, angleDef, 0);
			angle += angleDef;
		}
	}
	
	/// <summary>
	/// Linear search; returns null for a category that is not in the table.
	/// </summary>
	public CharacterMakeJobSelectViewCategory GetJobCategoryDataFromCategory(JOB_CATEGORY categoty) {
		foreach (var obj in categoryObjects) {
			if (obj.Key == categoty) {
				return obj.Value.categoryObject;
			}
		}
		return null;
	}
}
