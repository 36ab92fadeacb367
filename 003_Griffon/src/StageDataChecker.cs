/*
 * Sets up a test scene for checking a stage. Awake creates the input, character and stage
 * managers, prepares the stage's field object and spawns a debug-controlled player. A coroutine
 * then loads field data in check mode, followed by the stage camera data. Each frame, the W, A, S
 * and D keys become an input velocity. SearchFile finds data files by walking directories depth
 * first.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using Game.Stage;

public class StageDataChecker : MonoBehaviour
{
	/// <summary>
	/// Selects the "_rcam.txt" camera file instead of "_cam.txt".
	/// </summary>
	public bool m_IsLoadNewCameraData = false;
	// ステージのフィールドデータをチェックするモード
	public bool m_FiledataCheckMode = false;

	public int m_StageID = 1;

	// デバッグ用
	public float moveSpeed = 1.0f;
	private void Awake()
	{
		// InputControl準備 -------------------------
		InputControl.makeInstance();
		// エフェクトルートの準備 -------------------------
		MakeEffectRoot();
		// キャラマネジャーの準備
		CharaManager.SetInstance( new CharaManager() );
		CharaManager.GetInstance().InitializeManager();
		// ステージマネジ―ジャ準備 ------------------------
		StageManager.SetInstance( new StageManager() );
		StageManager.GetInstance().InitializeManager();

		// ステージのフィールドデータをセット
		{
			// The stage object name is the ID padded to seven digits, e.g. 1 gives "0000001",
			// while data files use the bare number, e.g. "1.txt".
			string stagename = m_StageID.ToString ("0000000");
			GameObject stageObject = GameObject.Find (stagename);
			if (stageObject != null) 
			{
				// フィールドデータチェックモードであれば、チェック対象のオブジェクトをすべて非表示に
				if ( m_FiledataCheckMode == true )
				{
					Transform[] allTransform;
					// GetComponentsInChildren includes the stage object's own Transform, so check
					// mode hides the root as well. Otherwise the object is registered as ground
					// collision.
					allTransform = stageObject.GetComponentsInChildren<Transform>();
					foreach (Transform trans in allTransform) 
					{
						trans.gameObject.SetActive(false);
					}
				}
				else
				{
					StageManager.GetInstance().DebugSetGroundCollision(stageObject);
				}
			}
		}

		//------------------------------------------------------
		// プレイヤー作成
		UnityEngine.Object playerobj = Resources.LoadAssetAtPath("Assets/ExternalResources/Chara/002/prefab/CP_002_00_000.prefab", typeof(UnityEngine.Object) );
		// The player comes from a prefab loaded by its asset path and gets a debug controller and
		// a capsule 0.5 in radius and 2 high.
		GameObject player = (GameObject)Instantiate(playerobj);
		player.name = "player";
		player.tag = "Player";
		player.layer = LayerMask.NameToLayer( "MyCharacter" );
		player.AddComponent<DebugPlayerControl>();
		CharacterController char_controller = player.AddComponent<CharacterController>();
		char_controller.radius = 0.5f;		// オブジェクトの大体の幅
		char_controller.height = 2.0f;		// オブジェクト
		// A center at half the height puts the capsule's base at the object's pivot.
		char_controller.center = new Vector3( 0.0f, char_controller.height * 0.5f, 0.0f );

		//------------------------------------------------------
		StartCoroutine( LoadData( player ) );
	}

	private IEnumerator LoadData( GameObject player )
	{
			// Field loading finishes before the camera starts. The nested enumerators are stepped
			// by hand with one frame per step, so whatever they yield is ignored.
			IEnumerator waitFieldLoad = LoadFieldData();
			while( waitFieldLoad.MoveNext() )
			{
				yield return null;
			}

		IEnumerator waitCameraLoad = MakeCamera( player );
		while( waitCameraLoad.MoveNext() )
		{
			yield return null;
		}
	}

	//---------------------------------------------------------
	// フィールドデータのロード
	private IEnumerator LoadFieldData()
	{
		// Outside check mode nothing loads here. Passing "world/field" makes the result relative,
		// e.g. "world/field/area/1", with the extension dropped.
		if ( m_FiledataCheckMode == true )
		{
			string findfile = string.Format ("{0:d}.txt", m_StageID);
			string stageFile = SearchFile (new DirectoryInfo ("Assets/ExternalResources/world/field"), "world/field", findfile, true);
			if (stageFile != null && StageManager.GetInstance () != null) {
				IEnumerator waitLoad = StageManager.GetInstance ().StageArtDataReload ("FieldRootObject", stageFile, null, (string obj) => {});
				while (waitLoad.MoveNext ()) {
					yield return null;
				}
			}
		}
	}

	//---------------------------------------------------------
	// カメラの作成
	private IEnumerator MakeCamera( GameObject player )
	{
		//カメラ情報セット ------------------------
		string findCameraFile = string.Format( "{0:d}_cam.txt", m_StageID );
		if ( m_IsLoadNewCameraData == true ) {
			findCameraFile = string.Format( "{0:d}_rcam.txt", m_StageID );
		}
		CameraComponent camComp = CameraUtil.FindCameraComponent();
		if ( camComp == null )
			yield break;
		// Waits until cameraStopper is set before attaching camera data.
		while ( camComp.cameraStopper == null ) {
			yield return null;
		}

		string stageCameraFile = SearchFile( new DirectoryInfo( "Assets/ExternalResources/world/field" ), "Assets/ExternalResources/world/field", findCameraFile, true );
		if ( stageCameraFile != null ) {
			// The found path begins with the assets folder, so cutting at the first "world" leaves
			// a path such as "world/field/area/1_cam".
			System.Collections.Generic.List<string> cameraData = ControlText.LoadStageCameraData( stageCameraFile.Substring( stageCameraFile.IndexOf( "world" ) ), null );
			if ( cameraData.Count != 0 ) {
				// The camera is attached and aimed at the player only when the file yields at
				// least one entry.
				camComp.AttachCameraControl( cameraData, stageCameraFile );

				{
					camComp.SetTargetObject( player );
				}

			}
		}
	}

	private void UpdateMoveInput()
	{
		Vector2 velocity = Vector2.zero;
		// A wins over D and S over W when both are held. Each axis is -moveSpeed, 0 or +moveSpeed,
		// so a diagonal has length moveSpeed times √2.
		if (Input.GetKey (KeyCode.A))
		{
			velocity.x -= moveSpeed;
		}
		else if( Input.GetKey (KeyCode.D) )
		{
			velocity.x += moveSpeed;
		}
		if (Input.GetKey (KeyCode.S))
		{
			velocity.y -= moveSpeed;
		}
		else if (Input.GetKey (KeyCode.W)) {
			velocity.y += moveSpeed;
		}
		// The velocity is set before InputUpdate on every frame.
		InputControl.GetInstance ().SetInputVelocity ( velocity );
		InputControl.GetInstance ().InputUpdate ();

	}

	private void Update()
	{
		UpdateMoveInput ();
	}

	#region ファイルサーチ関数
	/// <summary>
	/// Checks the current directory's files first, then recurses into subdirectories, returning the
	/// first exact name match. The result is directryName joined with the name minus its extension,
	/// e.g. "world/field/area/1". It returns null when nothing matches.
	/// </summary>
	public string SearchFile(DirectoryInfo current, string directryName, string targetFileName, bool fSubdir)
	{
		foreach(FileInfo fiTarget in current.GetFiles(targetFileName))
		{
			if (fiTarget.Name==targetFileName)
			{
				string subDirectryName = directryName+"/"+Path.GetFileNameWithoutExtension(fiTarget.Name);
				return subDirectryName;
			}
		}
		
		if(fSubdir)
		{
			foreach(DirectoryInfo diTarget in current.GetDirectories())
			{
				string subDirectryName = directryName + "/" + diTarget.Name;
				string result = SearchFile(diTarget,subDirectryName,targetFileName, fSubdir);
				if (result != null)		// あれば終了
					return result;
			}
		}
		return null;
	}
	#endregion
	//-------------------------------------------------------------------
	private void MakeEffectRoot()
	{
	}
}
