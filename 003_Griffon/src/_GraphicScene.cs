/*
 * Runs an on-screen debug viewer that loads field art, stage cameras, effects, monsters and
 * avatars from typed IDs or paths and lets them be inspected. OnGUI draws one of three panels
 * chosen by m_isPrintGUI, and each helper returns the y below its rows so the next helper stacks
 * under it. m_CurrentPos is a shared focus point: new objects appear there, the debug pad moves it
 * together with the camera, and selecting an object shifts the camera by the same offset. The
 * panels rely on Start having created the group roots and found the camera.
 */
using UnityEngine;
using System.Collections.Generic;

public class _GraphicScene : MonoBehaviour {

	/// <summary>
	/// Each row is BUTTON_HEIGHT tall and the helpers add a 2-pixel gap, so one row advances top by
	/// 102.
	/// </summary>
	const float BUTTON_WIDTH = 100;
	const float BUTTON_HEIGHT = 100;
	const float TEXT_HEIGHT = 20;

	/// <summary>
	/// These are the panels OnGUI can show. DebugButtonRoot steps through them in declared order
	/// and wraps from Camera back to Not, which hides the GUI.
	/// </summary>
	enum PrintMode {
		Not,
		Create,
		Character,
		Camera
	}

	Game.Stage.StageManager		m_stageManager;
	PrintMode					m_isPrintGUI = PrintMode.Create;

	//fieldとobject
	string 						m_loadField = "world/field/F0";
	bool						m_isFieldPrint = false;
	string 						m_loadCamera = "world/field/F0";

	//Effect
	string						m_loadEffectID = "100101";
	bool						m_isEffectLoop = false;
	DebugPad					m_debugPad;
	Camera						m_castMainCamera;
	GameObject					m_effectRoot;
	int 						m_effectCount=0;
	/// <summary>
	/// Focus point: new effects, monsters and avatars are placed here, and the camera keeps its
	/// offset from it when the selection changes or the pad moves.
	/// </summary>
	Vector3 					m_CurrentPos = new Vector3(0f, 0f, 0f);

	//charaObj
	string 						m_loadMonsterID = "100";
	string 						m_loadAvatarID = "100000";
	string 						m_loadWeponID = "20";
	GameObject					m_monsterRoot;
	GameObject					m_avatarRoot;
	/// <summary>
	/// Holds the created monsters and avatars in creation order. ChangeCurrent cycles through them,
	/// and each Delete removes entries by object name.
	/// </summary>
	List<GameObject>			m_listObjects = new List<GameObject>();

	string 						m_currectMotionName = "idle";
	GameObject					m_currectObject = null;
	int 						m_currectIndex = 0;
	int 						m_currectMotionIndex = 0;

	[SerializeField]
	private GameObject EffectRootObjectPrefab;


	/// <summary>
	/// Instantiates the effect at the path that CreateObject.GetEffectPath gives for id. Only when
	/// the loop flag is on does it walk the hierarchy: an object with a ParticleSystem is set to
	/// loop, along with the systems on its direct children. An object without a ParticleSystem has
	/// its Animation, if any, set to loop.
	/// </summary>
	GameObject CreateEffect(uint id) {
		GameObject obj_effect = (GameObject)Instantiate(Resources.LoadAssetAtPath(CreateObject.GetEffectPath((int)id), typeof(object)));
		if(m_isEffectLoop && obj_effect != null) {
			Transform[] trans = obj_effect.GetComponentsInChildren<Transform>();
			for(int i = 0; i < trans.Length; i++) {
				 ParticleSystem ps = trans[i].gameObject.GetComponent<ParticleSystem>();
				if(ps != null) {
					ps.loop = true;
					for(int j = 0; j < trans[i].gameObject.transform.childCount; j++) {
						Transform childrenTrans = trans[i].gameObject.transform.GetChild(j);
						if(childrenTrans != null) {

							ps = childrenTrans.gameObject.GetComponent<ParticleSystem>();
							if(ps != null) {
								ps.loop = true;
							}
						}
					}
				} else {
					Animation anim = trans[i].gameObject.GetComponent<Animation>();
					if(anim != null) {
						anim.wrapMode = WrapMode.Loop;
					}
				}
			}
		}
		return obj_effect;
	}

	void Awake()
	{
		Application.targetFrameRate = 60;
		GameObject.Instantiate(EffectRootObjectPrefab);
	}

	// Use this for initialization
	void Start () {
		Logger.Debug(string.Empty + SingletonClass<Game.NewResources.ResourcesManager>.GetInstance().GetType());
		Game.Manager.ManagerBase<Game.Stage.StageManager>.SetInstance(m_stageManager=new Game.Stage.StageManager());
		Game.Manager.ManagerBase<Game.Stage.StageManager>.GetInstance().InitializeManager();
		Logger.Debug(string.Empty + m_stageManager.GetType());

		m_debugPad = this.GetComponent<DebugPad>();
		m_castMainCamera = CameraUtil.FindMainCamera();
		// The roots group spawned objects so one Delete can destroy a whole category and then
		// create an empty root with the same name again.
		m_effectRoot = new GameObject();
		m_effectRoot.name = "EffectRoot";
		m_monsterRoot = new GameObject();
		m_monsterRoot.name = "MonsterRoot";
		m_avatarRoot = new GameObject();
		m_avatarRoot.name = "AvatarRoot";
	}

	void DebugButtonRoot() {

		// Example: Camera is 3, and adding one gives 4, which is above 3 and so becomes Not. The
		// full cycle is Create, Character, Camera, Not.
		m_isPrintGUI = (PrintMode)((int)m_isPrintGUI +1);
		if((int)m_isPrintGUI > 3) {
			m_isPrintGUI = PrintMode.Not;
		}
		// On entering the Character panel the camera shifts by the selected object's offset from
		// the focus, and the focus moves onto the object. For example, camera (0,5,-10), focus
		// (0,0,0) and object (3,0,2) give camera (3,5,-8).
		if(m_isPrintGUI == PrintMode.Character) {
			if(m_currectObject != null) {
				m_castMainCamera.transform.position = (m_castMainCamera.transform.position+m_currectObject.transform.position)-m_CurrentPos;
				m_CurrentPos = m_currectObject.transform.position;
			}
		}
	}

	//fieldとか
	float FieldObjectLoadGUI(float left, float top) {

		m_loadField = GUI.TextArea(new Rect(left, top, 300, BUTTON_HEIGHT), m_loadField);
		if (!m_isFieldPrint) {
			if (GUI.Button(new Rect(left + 300, top, BUTTON_WIDTH, BUTTON_HEIGHT), "Field")) {
		 		// Loads the typed field under the name FieldTest. The field counts as shown only
		 		// if an object with that name exists right after the call; otherwise the Field
		 		// button stays.
		 		m_stageManager.StageArtDataReload("FieldTest", m_loadField, null, (string msg) => {return;});
		 		GameObject obj = GameObject.Find("FieldTest");
		 		if(obj != null) {
		 			m_isFieldPrint = true;
		 		}
			}
			top += BUTTON_HEIGHT+2;
		} 
		// This is checked after the Field branch, so a successful load draws the Delete row in the
		// same frame, one row lower.
		if(m_isFieldPrint) {
			if (GUI.Button(new Rect(left + 300, top, BUTTON_WIDTH, BUTTON_HEIGHT), "Delete")) {
				GameObject obj = GameObject.Find("FieldTest");
				DestroyImmediate(obj);
				m_isFieldPrint = false;
			}
			top += BUTTON_HEIGHT+2;
		}

		return top;
	}

	float CameraLoadGUI(float left, float top) {
		m_loadCamera = GUI.TextArea(new Rect(left, top, 300, BUTTON_HEIGHT), m_loadCamera);
		if (GUI.Button(new Rect(left + 300, top, BUTTON_WIDTH, BUTTON_HEIGHT), "Camera")) {
			var component = CameraUtil.FindCameraComponent();
			component.DetachCameraControl();
			// Keeps the text from "world" onward, e.g. "assets/world/field/F0" gives
			// "world/field/F0". The text must contain "world", because IndexOf returns -1
			// otherwise and Substring then throws.
			string fildName = m_loadCamera.Substring(m_loadCamera.IndexOf("world"));
			List<string> list = ControlText.LoadStageCameraData(fildName, null);
			component.AttachCameraControl( list, fildName);
		}
		top += BUTTON_HEIGHT+2;
		return top;
	}

	float EffectLoadGUI(float left, float top) {
		m_loadEffectID = GUI.TextArea(new Rect(left, top, 300, BUTTON_HEIGHT), m_loadEffectID);
		if (GUI.Button(new Rect(left + 300, top, BUTTON_WIDTH, BUTTON_HEIGHT), "Effect")) {
			GameObject effect = CreateEffect(uint.Parse(m_loadEffectID));
			effect.transform.position = m_CurrentPos;
			effect.transform.parent = m_effectRoot.transform;
		}
		if (GUI.Button(new Rect(left + 300+BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), "x10")) {
			for(int i = 0; i < 10; i++) {
				GameObject effect = CreateEffect(uint.Parse(m_loadEffectID));
				// Places twenty effects per row, 0.5 apart along negative x, with rows 2 apart
				// along negative z. For example, count 25 gives x = (25 % 20) * -0.5 = -2.5 and z
				// = (25 / 20) * -2 = -2, using integer division.
				Vector3 pos = new Vector3(m_effectCount%20 *-0.5f, 0f, m_effectCount/20 *-2);
				effect.transform.position = pos;
				effect.transform.parent = m_effectRoot.transform;
				m_effectCount++;
			}
		}
		if (GUI.Button(new Rect(left + 300+BUTTON_WIDTH+BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), "Delete")) {
			// Destroying the root removes every effect under it, and resetting the count makes the
			// next x10 grid start at the origin.
			DestroyImmediate(m_effectRoot);
			m_effectRoot = new GameObject();
			m_effectRoot.name = "EffectRoot";
			m_effectCount=0;
		}
		// Flips the same flag as the toggle below, and it only affects effects created after the
		// change.
		if (GUI.Button(new Rect(left + 300+BUTTON_WIDTH+BUTTON_WIDTH+BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), "Loop")) {
			if(!m_isEffectLoop) {
				m_isEffectLoop = true;
			} else {
				m_isEffectLoop = false;
			}
		}
		top += BUTTON_HEIGHT+2;
		m_isEffectLoop = GUI.Toggle(new Rect(left, top, BUTTON_WIDTH, TEXT_HEIGHT), m_isEffectLoop, "Effect Loop");
		top += TEXT_HEIGHT+2;
		GUI.Label(new Rect(left, top, BUTTON_WIDTH, TEXT_HEIGHT), string.Empty + m_effectCount);
		top += TEXT_HEIGHT+2;
		return top;
	}

	float MonsterLoadGUI(float left, float top) {
		m_loadMonsterID = GUI.TextArea(new Rect(left, top, 300, BUTTON_HEIGHT), m_loadMonsterID);
		if (GUI.Button(new Rect(left + 300, top, BUTTON_WIDTH, BUTTON_HEIGHT), "Monster")) {
			int anim = 200;
			GameObject obj = CreateObject.GetMonster(anim, int.Parse(m_loadMonsterID), "mon");
			if(obj != null) {
				m_listObjects.Add(obj);
				Animation obj_anim = obj.AddComponent<Animation>();
				// The ID is divided by 100 in integer math, so "250" gives 2.
				CreateObject.SetMonsterAnim(obj_anim, anim, int.Parse(m_loadMonsterID)/100);
				obj.animation.PlayQueued("idle");
				obj.transform.position = m_CurrentPos;
				obj.transform.parent = m_monsterRoot.transform;
			}
		}
		if (GUI.Button(new Rect(left + 300+BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), "Delete")) {
			m_currectIndex = 0;
			m_currectObject = null;
			GameObject delObj = null;
			int i = 0;
			// Removes every entry named "mon". After a removal i stays put because later entries
			// shift down, and it only advances past a non-matching entry, so names mon, ava, mon
			// leave just ava.
			while(i<=m_listObjects.Count-1) {
				if(m_listObjects[i].name == "mon") {
					delObj = m_listObjects[i];
				} else {
					i++;
				}
				if(delObj != null) {
 					m_listObjects.Remove(delObj);
 					delObj = null;
 				}
			}
			// Destroys the root together with all monsters under it, then recreates an empty
			// MonsterRoot for later spawns.
			DestroyImmediate(m_monsterRoot);
			m_monsterRoot = new GameObject();
			m_monsterRoot.name = "MonsterRoot";
		}

		top += BUTTON_HEIGHT+2;

		return top;
	}
	float AvatarLoadGUI(float left, float top) {
		m_loadAvatarID = GUI.TextArea(new Rect(left, top, 150, BUTTON_HEIGHT), m_loadAvatarID);
		m_loadWeponID = GUI.TextArea(new Rect(left+150, top, 150, BUTTON_HEIGHT), m_loadWeponID);
		if (GUI.Button(new Rect(left + 300, top, BUTTON_WIDTH, BUTTON_HEIGHT), "Avatar")) {
			GameObject obj = CreateObject.GetAvatar(int.Parse(m_loadAvatarID), "ava");
			if(obj != null) {
				m_listObjects.Add(obj);
				Animation obj_anim = obj.AddComponent<Animation>();
				CreateObject.SetAvatarAnim(obj_anim, int.Parse(m_loadAvatarID), int.Parse(m_loadWeponID));
				obj.animation.PlayQueued("idle");
				obj.transform.position = m_CurrentPos;
				obj.transform.parent = m_avatarRoot.transform;
			}
		}
		if (GUI.Button(new Rect(left + 300+BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), "Delete")) {
			m_currectIndex = 0;
			m_currectObject = null;
			GameObject delObj = null;
			int i = 0;
			while(i<=m_listObjects.Count-1) {
				if(m_listObjects[i].name == "ava") {
					delObj = m_listObjects[i];
				} else {
					i++;
				}
				if(delObj != null) {
 					m_listObjects.Remove(delObj);
 					delObj = null;
 				}
			}
			Logger.Debug("Count:"+m_listObjects.Count);
			DestroyImmediate(m_avatarRoot);
			m_avatarRoot = new GameObject();
			m_avatarRoot.name = "AvatarRoot";
		}

		top += BUTTON_HEIGHT+2;

		return top;
	}
	//モンスターと3dモデル
	float ChangeCurrent(float left, float top) {

		if(m_listObjects.Count==0) {
			return top;
		}
		if (GUI.Button(new Rect(left, top, BUTTON_WIDTH, BUTTON_HEIGHT), "<")) {
			m_currectIndex--;
			if(m_currectIndex<0) {
				m_currectIndex = m_listObjects.Count-1;
			}
			m_currectObject = m_listObjects[m_currectIndex]; 
			m_castMainCamera.transform.position = (m_castMainCamera.transform.position+m_currectObject.transform.position)-m_CurrentPos;
			m_CurrentPos = m_currectObject.transform.position;
		}
		if (GUI.Button(new Rect(left +BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), ">")) {
			// Steps forward and wraps past the end to 0. Because the index starts at 0, the first
			// press picks entry 1 when there are two or more.
			m_currectIndex++;
			if(m_currectIndex>=m_listObjects.Count) {
				m_currectIndex = 0;
			}
			m_currectObject = m_listObjects[m_currectIndex]; 
			m_castMainCamera.transform.position = (m_castMainCamera.transform.position+m_currectObject.transform.position)-m_CurrentPos;
			m_CurrentPos = m_currectObject.transform.position;
		}
		top += BUTTON_HEIGHT+2;

		return top;
	}
	//キャラ移動
	float CharaController(float left, float top) {

		if(m_currectObject == null) {
			return top;
		}
		//キャラの回転
		float rotY = m_currectObject.transform.localRotation.eulerAngles.y;
		GUI.TextArea(new Rect(left, top, 200, BUTTON_HEIGHT), string.Empty + rotY);
		if (GUI.RepeatButton(new Rect(left+200, top, BUTTON_WIDTH, BUTTON_HEIGHT), "L")) {
			// Turns one degree per call while held. Below zero, 359 is added, so -1 becomes 358.
			rotY -= 1;
			if(rotY < 0) {
				rotY += 359;
			}
			m_currectObject.transform.localRotation = Quaternion.Euler(0, rotY, 0);
		}
		rotY = m_currectObject.transform.localRotation.eulerAngles.y;
		if (GUI.RepeatButton(new Rect(left+200+BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), "R")) {
			// Above 360, 359 is taken off, so 360.5 becomes 1.5.
			rotY += 1;
			if(rotY > 360) {
				rotY -= 359;
			}
			m_currectObject.transform.localRotation = Quaternion.Euler(0, rotY, 0);
		}
		top += BUTTON_HEIGHT+2;
		//キャラのサイズ調節
		Vector3 charaScore = m_currectObject.transform.localScale;
		GUI.TextArea(new Rect(left, top, 200, BUTTON_HEIGHT), string.Empty + charaScore);
		if (GUI.Button(new Rect(left+200, top, BUTTON_WIDTH, BUTTON_HEIGHT), "S")) {
			// Each press shrinks every axis by 0.1 from the current scale, and B grows it the same
			// way. No limit is applied.
			charaScore = new Vector3(charaScore.x-0.1f, charaScore.y-0.1f, charaScore.z-0.1f);
			m_currectObject.transform.localScale = charaScore;
		}
		charaScore = m_currectObject.transform.localScale;
		if (GUI.Button(new Rect(left+200+BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), "B")) {
			charaScore = new Vector3(charaScore.x+0.1f, charaScore.y+0.1f, charaScore.z+0.1f);
			m_currectObject.transform.localScale = charaScore;
		}

		top += BUTTON_HEIGHT+2;
		//アニメーション
		GUI.TextArea(new Rect(left, top, BUTTON_WIDTH, BUTTON_HEIGHT), m_currectMotionName);
		if (GUI.Button(new Rect(left+BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), "play")&&m_currectMotionName!=string.Empty) {
			m_currectObject.animation.PlayQueued(m_currectMotionName);
		}
		if (GUI.Button(new Rect(left+BUTTON_WIDTH+BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), "stop")) {
			m_currectObject.animation.Stop();
		}
		if (GUI.Button(new Rect(left+BUTTON_WIDTH+BUTTON_WIDTH+BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), "change")) {
			// Positions run from 0 to motionCount. At motionCount itself no value matches, so the
			// name stays empty and play does nothing.
			int motionCount = System.Enum.GetValues(typeof(MOTION_ID)).Length;
			m_currectMotionIndex++;
			if(m_currectMotionIndex>motionCount) {
				m_currectMotionIndex = 0;
			}
			m_currectMotionName = string.Empty;
			int loop=0;
			// Each MOTION_ID value is read as an int, so the clip looked up is named by its number
			// in text. The value at m_currectMotionIndex is queued only if that clip exists on the
			// object.
			foreach(int key in System.Enum.GetValues(typeof(MOTION_ID))) {
				var name = key.ToString();
				if(name != string.Empty && loop == m_currectMotionIndex && m_currectObject.animation[name] != null) {
					m_currectObject.animation.PlayQueued(name);
					m_currectMotionName = name;
					break;
				}
				loop++;
			}
		}
		top += BUTTON_HEIGHT+2;
		return top;
	}

	//カメラ移動
	float CameraController(float left, float top) {
		Vector3 pos = m_castMainCamera.transform.position;
		GUI.TextArea(new Rect(left, top, BUTTON_WIDTH, BUTTON_HEIGHT), string.Empty + pos.y);
		if (GUI.RepeatButton(new Rect(left+BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), "CYUP")) {
			pos.y+=0.1f;
			m_castMainCamera.transform.position = pos;
		}
		if (GUI.RepeatButton(new Rect(left+BUTTON_WIDTH+BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), "CYDOWN")) {
			pos.y-=0.1f;
			m_castMainCamera.transform.position = pos;
		}
		top += BUTTON_HEIGHT+2;

		//視野角
		float fov = m_castMainCamera.fieldOfView;
		GUI.TextArea(new Rect(left, top, BUTTON_WIDTH, BUTTON_HEIGHT), string.Empty + fov);
		if (GUI.RepeatButton(new Rect(left+BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), "V UP")) {
			fov+=0.1f;
			m_castMainCamera.fieldOfView = fov;
		}
		if (GUI.RepeatButton(new Rect(left+BUTTON_WIDTH+BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), "V DOWN")) {
			fov-=0.1f;
			m_castMainCamera.fieldOfView = fov;
		}
		top += BUTTON_HEIGHT+2;

		return top;
	}
	float CameraRotController(float left, float top) {
		// Angles are read fresh from the rotation on each call. Each button nudges one axis by 0.1
		// and wraps it into 0 to 360, so 360.05 becomes 0.05.
		Vector3 rot = m_castMainCamera.transform.localRotation.eulerAngles;
		GUI.TextArea(new Rect(left, top, BUTTON_WIDTH, BUTTON_HEIGHT), string.Empty + rot.x);
		if (GUI.RepeatButton(new Rect(left+BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), "Rx UP")) {
			rot.x+=0.1f;
			if(rot.x>360) {
				rot.x-=360;
			}
			m_castMainCamera.transform.localRotation = Quaternion.Euler(rot.x, rot.y, rot.z);
		}
		if (GUI.RepeatButton(new Rect(left+BUTTON_WIDTH+BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), "Rx DOWN")) {
			rot.x-=0.1f;
			if(rot.x<0) {
				rot.x+=360;
			}
			m_castMainCamera.transform.localRotation = Quaternion.Euler(rot.x, rot.y, rot.z);
		}
		top += BUTTON_HEIGHT+2;
		GUI.TextArea(new Rect(left, top, BUTTON_WIDTH, BUTTON_HEIGHT), string.Empty + rot.y);
		if (GUI.RepeatButton(new Rect(left+BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), "Ry UP")) {
			rot.y+=0.1f;
			if(rot.y>360) {
				rot.y-=360;
			}
			m_castMainCamera.transform.localRotation = Quaternion.Euler(rot.x, rot.y, rot.z);
		}
		if (GUI.RepeatButton(new Rect(left+BUTTON_WIDTH+BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), "Ry DOWN")) {
			rot.y-=0.1f;
			if(rot.y<0) {
				rot.y+=360;
			}
			m_castMainCamera.transform.localRotation = Quaternion.Euler(rot.x, rot.y, rot.z);
		}
		top += BUTTON_HEIGHT+2;
		GUI.TextArea(new Rect(left, top, BUTTON_WIDTH, BUTTON_HEIGHT), string.Empty + rot.z);
		if (GUI.RepeatButton(new Rect(left+BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), "Rz UP")) {
			rot.z+=0.1f;
			if(rot.z>360) {
				rot.z-=360;
			}
			m_castMainCamera.transform.localRotation = Quaternion.Euler(rot.x, rot.y, rot.z);
		}
		if (GUI.RepeatButton(new Rect(left+BUTTON_WIDTH+BUTTON_WIDTH, top, BUTTON_WIDTH, BUTTON_HEIGHT), "Rz DOWN")) {
			rot.z-=0.1f;
			if(rot.z<0) {
				rot.z+=360;
			}
			m_castMainCamera.transform.localRotation = Quaternion.Euler(rot.x, rot.y, rot.z);
		}
		top += BUTTON_HEIGHT+2;
		return top;
	}

	void OnGUI() {
		if((int)m_isPrintGUI == 0) {
			return;
		}
		if(m_isPrintGUI == PrintMode.Create) {
			// In the Create panel, the field, camera, monster and avatar rows stack down from y 30
			// on the left, each starting where the previous one ended. The effect panel stands
			// apart at (260, 490).
			float fieldPos = 30;
			fieldPos = FieldObjectLoadGUI(0, fieldPos);
			fieldPos = CameraLoadGUI(0, fieldPos);
			fieldPos = MonsterLoadGUI(0, fieldPos);
			fieldPos = AvatarLoadGUI(0, fieldPos);

			float effectPos = 490;
			effectPos = EffectLoadGUI(260, effectPos);
		} else if(m_isPrintGUI == PrintMode.Character) {
			float charaPos = 70;
			charaPos = CharaController(560, charaPos);
			ChangeCurrent(300, 540);

		} else if(m_isPrintGUI == PrintMode.Camera) {
			float cameraPos = 70;
			cameraPos = CameraController(0, cameraPos);
			float cameraRotPos = 70;
			cameraRotPos = CameraRotController(660, cameraRotPos);
		}

	}
	// Update is called once per frame
	void Update () {

		// Pad input moves the focus and the camera together on x and z by -0.5 times its value
		// each frame. A value of (1, 0) moves both 0.5 along negative x per frame, which is 30 per
		// second at the 60 fps cap. In the Character panel the selected object follows the focus.
		if(m_debugPad != null) {
			Vector2 vec = m_debugPad.m_root.GetPos();
			Vector3 newPos = new Vector3(m_CurrentPos.x+vec.x*-0.5f, m_CurrentPos.y, m_CurrentPos.z+vec.y*-0.5f);
			Vector3 newCameraPos = new Vector3(m_castMainCamera.transform.position.x+vec.x*-0.5f, m_castMainCamera.transform.position.y, m_castMainCamera.transform.position.z+vec.y*-0.5f);
			m_CurrentPos = newPos;
			m_castMainCamera.transform.position = newCameraPos;
			if(m_currectObject != null && m_isPrintGUI ==PrintMode.Character) {
				m_currectObject.transform.position = newPos;
			}
		}
		
	}
}
