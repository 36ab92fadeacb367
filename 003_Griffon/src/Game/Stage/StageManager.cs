/*
 * Builds and tears down a stage scene from text data. LoadQuestData or SetStageInformation fills
 * the per-stage quest list. ReloadQuestData, or ReloadStagetData which first calls
 * DestroyStageData, then downloads the field asset bundle, instantiates the field art under one
 * root object, attaches camera and AI path data, and reads the stage event lines. Event lines are
 * grouped by WAVE lines and handed to the onLoadData callback, which can build objects directly
 * or, as LoadFieldData does, only record FieldObjectInfo and FieldEventInfo entries.
 * MakeFieldObjects later spawns one wave's recorded entries, and RunStageChange tests the
 * registered event colliders to raise onStageSwitch.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Griffon.mission_protocol;
using GriffonData;

namespace Game.Stage
{
	public class StageManager : Game.Manager.ManagerBase<StageManager>
	{
		/// <summary>
		/// Names given to the root objects created for the field art and for the stage events.
		/// </summary>
		const string STAGE_FIELD_ROOT = "FieldRootData";
		const string STAGE_EVENT_ROOT = "EventRootData";
		/// <summary>
		/// Name that marks ground collider objects in the field art; GetCollisions renames each
		/// match so that the next search finds the next one.
		/// </summary>
		public const string COLLISION_NAME = "GroundCollision";
		/// <summary>
		/// Prefix of the quest file; LoadQuestData appends the quest number padded to three digits.
		/// </summary>
		const string QUEST_DATA_PATH = "StageCheck/Quest";
		/// <summary>
		/// Column indices in a quest line: the tag comes first and its value second, so "stage,3"
		/// gives tag "stage" and param "3".
		/// </summary>
		const int QUEST_DATA_TAG = 0;
		const int QUEST_DATA_PARAM = 1;
		/// <summary>
		/// Quest line tags: a stage line opens a new entry and a stageObject line adds it to the
		/// list, so stageObject must come last in each block.
		/// </summary>
		const string QUEST_TAG_STAGENO = "stage";
		const string QUEST_TAG_FIELDOBJECT = "fieldObject";
		const string QUEST_TAG_FIELDCAMERA = "fieldCamera";
		const string QUEST_TAG_STAGEOBJECT = "stageObject";
        /// <summary>
        /// Asset-path prefix of the pole prefab; MakeFieldEvent appends a two-digit index and
        /// ".prefab".
        /// </summary>
        const string POLE_DATA_HEADPATH = "Assets/ExternalResources/Chara/300/0001/prefab/CP_300_0001_";

		/// <summary>
		/// Raised by CreateStageEvent for each ENEMY object that its loader returns, after that
		/// object has been placed.
		/// </summary>
		public System.Action<GameObject> onCreateEnemy;
		/// <summary>
		/// Raised through OnStageSwitch with a MOVEPOINT's event parameter as the first argument;
		/// from this class the string is always null and the number is always 0.
		/// </summary>
		public System.Action<uint, string, UInt64> onStageSwitch;

        // 引数によってPrefabや座標を書き換える用に用意した、データ読み込みのコールバック
        public delegate GameObject LoadDataDelegate(
            GameObject root,
            string data,
            STAGEEVENT_TYPE eventType,
            ref Vector3 pos, 
            ref Vector3 rot,
            ref Vector3 scale
        );
        /// <summary>
        /// Receives the raw event line and the parsed transform by reference. A non-null result is
        /// placed using the possibly changed values, and null means nothing is placed for that
        /// line.
        /// </summary>
        public LoadDataDelegate onLoadData;

        void OnCreateEnemy(GameObject obj)
		{
			if (onCreateEnemy != null)
			{
				onCreateEnemy(obj);
			}
		}
		void OnStageSwitch(GameObject eventObject)
		{
			if (onStageSwitch != null)
			{
				// The target stage comes from m_eventParam, which MakeFieldEvent sets to
				// NextStageNumber for MOVEPOINT events; an object without a controller raises
				// nothing.
				StageEventController stageEventCtrl = eventObject.GetComponent<StageEventController>();
				if (stageEventCtrl != null)
				{
					onStageSwitch((uint)stageEventCtrl.m_eventParam, null, 0);
				}
			}
		}
		/// <summary>
		/// Returns null when no loader is registered, so CreateStageEvent then places no object for
		/// that line.
		/// </summary>
		GameObject OnLoadData(
			GameObject root,
			string data,
			STAGEEVENT_TYPE eventType,
			ref Vector3 pos,
			ref Vector3 rot,
			ref Vector3 scale
            )
		{
			if (onLoadData != null)
			{
                return onLoadData(
					root,
					data,
					eventType,
					ref pos,
					ref rot,
					ref scale
					);
			}

            return null;
		}

		/// <summary>
		/// Root under which StageArtDataReload parents all field art; FindFieldObject and
		/// GetCollisions search its children.
		/// </summary>
		private GameObject m_field = null;
		/// <summary>
		/// Root of the stage event hierarchy: WAVE groups sit under it, and MakeFieldObjects
		/// parents created events directly to it.
		/// </summary>
		private GameObject m_stageEvent = null;
		/// <summary>
		/// Per-stage paths and ids, looked up by stageID in GetQuestData. DestroyStageData keeps
		/// this list, so a later stage reload can still find its entry.
		/// </summary>
		List<QuestData> m_questDataList = new List<QuestData>();

		List<BoxCollider> mGroundCollisions = new List<BoxCollider>();
		/// <summary>
		/// Event colliders that RunStageChange tests, filled by MakeFieldEvent through
		/// AddStageEventCollision.
		/// </summary>
		List<BoxCollider> m_stageEventCollisions = new List<BoxCollider>();
		List<BoxCollider> mPlacementObjectCollisions = new List<BoxCollider>();
		public void AddStageEventCollision(BoxCollider boxCollider)
		{
			m_stageEventCollisions.Add(boxCollider);
		}

		/// <summary>
		/// Number of stage lines read by LoadQuestData, counting blocks that never reach a
		/// stageObject line.
		/// </summary>
		public int m_stageCount = 0;
		public int StageCount
		{
			get { return m_stageCount; }
		}

		/// <summary>
		/// Set by LoadQuestData and checked together with m_nowStageID after the art has loaded.
		/// </summary>
		private int m_nowQuestID = 0;

		private int m_nowStageID = 0;
		public int NowStageID 
		{
			get { return m_nowStageID; }
		}

		/// <summary>
		/// Model id from the current stage's QuestData, set in ReloadQuestData.
		/// </summary>
		public uint NowStageModelID 
		{
			get; 
			private set;
		}

		/// <summary>
		/// Filled by LoadFieldData while event lines are read, read by MakeFieldObjects and
		/// GetStartPoint, and cleared in DestroyStageData.
		/// </summary>
		public List<FieldObjectInfo> m_fieldObjectInfo = new List<FieldObjectInfo>();
		public List<FieldEventInfo> m_fieldEventInfo = new List<FieldEventInfo>();

		/// <summary>
		/// ゲーム開始時の初期化
		/// </summary>
		public void InitializeManager()
		{
			Logger.Debug("StageManager.In");
		}

		/// <summary>
		/// ゲーム終了時の処理
		/// </summary>
		public void FinalizeManager()
		{
			// Unlike DestroyStageData, this also drops the quest list, so the next LoadQuestData
			// reads its file again.
			mGroundCollisions.Clear();
			m_stageEventCollisions.Clear();
			mPlacementObjectCollisions.Clear();
			m_questDataList.Clear();

			RemoveInstance();
		}

		/// <summary>
		/// ステージデータの破棄
		/// </summary>
		public void DestroyStageData()
		{
			mGroundCollisions.Clear();
			m_stageEventCollisions.Clear();
			mPlacementObjectCollisions.Clear();

			GameObject.DestroyImmediate(m_field);
			m_field = null;
			GameObject.DestroyImmediate(m_stageEvent);
			m_stageEvent = null;
			m_fieldObjectInfo.Clear();
			m_fieldEventInfo.Clear();

			// Forces a managed collection, then asks Unity to free assets that nothing references
			// any longer, such as prefabs used only by the destroyed stage.
			System.GC.Collect();
			Resources.UnloadUnusedAssets();
		}

		/// <summary>
		/// ゲーム中に呼び出されるステージ切り替え
		/// </summary>
		/// <param name="nextstageID"></param>
		public System.Collections.IEnumerator ReloadStagetData(int nextstageID, Action<string> onError)
		{
			// The old roots and lists go first, so the new stage's objects and colliders are not
			// mixed with the previous ones.
			DestroyStageData();
			
			yield return null;

            System.Collections.IEnumerator loadWait = ReloadQuestData(nextstageID, onError);
            // Pumps the inner routine by hand: each step yields null, so whatever the inner
            // routine yields is not passed on, and each inner step takes one frame.
            while (loadWait.MoveNext()){ yield return null; }

            yield break;
		}

        /// <summary>
        /// Returns the path segments that follow a "Resources" segment, each followed by a slash.
        /// "Assets/Resources/Stage/forest" gives "Stage/forest/", and a path without "Resources"
        /// gives an empty string.
        /// </summary>
        private string GetResourcesPrefabPath(string stRootPath)
        {
            string[] arFindPath = stRootPath.Split('/');
            string stReturnPath = string.Empty;
            bool bFind = false;
            foreach (string stPath in arFindPath)
            {
                if (stPath == "Resources")
                {
                    bFind = true;
                    continue;
                }
                if (bFind)
                {
                    stReturnPath += stPath + "/";
                }
            }
            return stReturnPath;
        }

		/// <summary>
		/// Reads the art list from the bundle and builds m_field from it, one line per object. Any
		/// failure reports through onError and stops the routine, leaving the objects already
		/// placed under m_field.
		/// </summary>
		public System.Collections.IEnumerator StageArtDataReload( string rootObjectName, string dataPath, AssetBundle assetBundle, System.Action<string> onError )
		{
			m_field = new GameObject ();
			m_field.name = rootObjectName;

            List<string> list = null;
            try
            {
                list = ControlText.ReadStagePathData( dataPath, assetBundle );
            }
            catch
            {
                onError( string.Empty );
                yield break;
            }

			//pauseエフェクトなどの生成を止める猶予を与えます(1sec)
			float waitTime = 0;
			// waitTime starts at 0, so the first line yields at once and refills it to 1.0. Each
			// later line subtracts the current deltaTime; at 0.02 the next yield comes after about
			// 50 lines, not counting frames spent waiting for loads.
			foreach (string data in list)
			{
				waitTime += -Time.deltaTime;
				if( waitTime < 0 )
				{
					waitTime = 1.0f;
					yield return null;
				}

				// Column 0 is "no" (the line is skipped), "unlinked" (a name follows), or an asset
				// path. Nine floats follow for position, Euler rotation and scale, parsed with the
				// invariant culture so a dot is always the decimal separator.
				string[] cast = data.Split (',');
				if (cast [0] == "no") {
					continue;
				} else if (cast[0] == "unlinked") {
					//具象物でない場合、プレハブを作らず空オブジェクトを配置

					int paramcount = 1;
					// For unlinked lines the name takes column 1, so the floats start at column 2.
					GameObject emptyObject = new GameObject (cast [paramcount++]);
					Vector3 pos = new Vector3 (float.Parse (cast [paramcount++], CultureInfo.InvariantCulture), float.Parse (cast [paramcount++], CultureInfo.InvariantCulture), float.Parse (cast [paramcount++], CultureInfo.InvariantCulture));
					Vector3 rot = new Vector3 (float.Parse (cast [paramcount++], CultureInfo.InvariantCulture), float.Parse (cast [paramcount++], CultureInfo.InvariantCulture), float.Parse (cast [paramcount++], CultureInfo.InvariantCulture));
					Vector3 scale = new Vector3 (float.Parse (cast [paramcount++], CultureInfo.InvariantCulture), float.Parse (cast [paramcount++], CultureInfo.InvariantCulture), float.Parse (cast [paramcount++], CultureInfo.InvariantCulture));

					Transform tr = emptyObject.transform;
					// The parent is set first here, so pos is a world position while rotation and
					// scale are local to m_field.
					tr.parent = m_field.transform;
					tr.position = pos;
					tr.localRotation = Quaternion.Euler (rot.x, rot.y, rot.z);
					tr.localScale = scale;


				} else {
					//具象物がある場合はここの処理。
					//紐(UnityPath)で繋がったPrefabを落としてきます。

					string objectpath = cast [0];
					string filename = Path.GetFileNameWithoutExtension (objectpath);
					string filenameWithExtension = Path.GetFileName (objectpath);
					string filepath = Path.GetDirectoryName (objectpath);
					// Rebuilds the path from its directory and file name; this is what the art
					// loader receives.
					string loadFilename = filepath + "/" + filenameWithExtension;

					int paramcount = 1;
					Vector3 pos = new Vector3 (float.Parse (cast [paramcount++], CultureInfo.InvariantCulture), float.Parse (cast [paramcount++], CultureInfo.InvariantCulture), float.Parse (cast [paramcount++], CultureInfo.InvariantCulture));
					Vector3 rot = new Vector3 (float.Parse (cast [paramcount++], CultureInfo.InvariantCulture), float.Parse (cast [paramcount++], CultureInfo.InvariantCulture), float.Parse (cast [paramcount++], CultureInfo.InvariantCulture));
					Vector3 scale = new Vector3 (float.Parse (cast [paramcount++], CultureInfo.InvariantCulture), float.Parse (cast [paramcount++], CultureInfo.InvariantCulture), float.Parse (cast [paramcount++], CultureInfo.InvariantCulture));

					GameObject loadObject = null;
					IEnumerator waitLoading = null;
					try{
						// The try covers only the call that creates the loader enumerator; the
						// loading itself runs in the MoveNext loop below.
						waitLoading = Game.NewResources.ResourcesManager.GetInstance().LoadStageArtData(loadFilename, assetBundle, (obj) => {
							loadObject = obj as GameObject;
						});
					}catch{
						onError(string.Empty);
						yield break;
					}

					while(waitLoading.MoveNext()){ yield return null; }

					if (loadObject != null)
					{
						GameObject newObject = null;
						try{
							newObject = GameObject.Instantiate(loadObject) as GameObject;
						}catch{
							onError( "failure to instantiate : " + loadObject.name);
							yield break;
						}

						if (newObject == null) { continue; }

						// Position is world-space and rotation and scale are local to m_field; the
						// object is named after the path's file name without extension.
						newObject.transform.parent = m_field.transform;
						newObject.name = filename;
						newObject.transform.position = pos;
						newObject.transform.localRotation = Quaternion.Euler(rot.x, rot.y, rot.z);
						newObject.transform.localScale = scale;

						MirrorReflection shaderCheck = newObject.GetComponent<MirrorReflection>();
						if( shaderCheck != null )
						{
							shaderCheck.SendMessage("StartRef");
						}
					}
					else
					{
						// A missing asset aborts the whole art load rather than skipping the line.
						Logger.Error("LoadErr:" + loadFilename);
						onError( "LoadErr:" + loadFilename );
						yield break;
					}
				}
			}

			//StageData中央にすべて纏めているコライダー群の検知
			GetCollisions ( mGroundCollisions, StageManager.COLLISION_NAME );

			// m_nowQuestID comes from LoadQuestData, and GameObject.Find searches the active scene
			// objects by name.
			if (m_nowQuestID == 2 && m_nowStageID == 5)
			{
				string monsterName = "CP_200_1001_00";
				// 捜すゲームオブジェクトの名前 
				GameObject monsterObj = GameObject.Find(monsterName);
				monsterObj.AddComponent<DebugAction>();
			}

			yield break;
		}


		/// <summary>
		/// Reads event lines from dataPath and builds them with CreateStageEvent. With isDelete,
		/// the objects go under a temporary owner that is destroyed at the end, so only what the
		/// onLoadData handler recorded remains. Returns false for a null path or an empty file.
		/// </summary>
		public bool StageEventDataReload( string rootObjectName, string dataPath, bool isDelete )
		{
			bool isSuccess = true;

			if( dataPath == null ){ return false; }
			List<string> list = ControlText.ReadData (dataPath);


			if( isDelete )
			{
				//不要ならリストだけ取っていく
				GameObject delete_ownerObject = new GameObject();
				GameObject root = null;
				// Starts at 1, so the first line is never read as an event; root carries the
				// current WAVE group from one line to the next.
				for( int i = 1 ; i < list.Count ; i ++ )
				{
					root = CreateStageEvent( delete_ownerObject, root, list[i] );
				}
				GameObject.DestroyImmediate( delete_ownerObject );
			}
			else
			{
				m_stageEvent = new GameObject();
				m_stageEvent.name = rootObjectName;

				GameObject root = null;
				for( int i = 1 ; i < list.Count ; i ++ )
				{
					root = CreateStageEvent( m_stageEvent, root, list[i] );
				}
			}

			// A file holding only its first line still counts as a success.
			if( list.Count == 0 ){ isSuccess = false; }

			return isSuccess;
		}

		/// <summary>
		/// The parent is assigned last, and Unity's parent setter keeps the world pose, so pos,
		/// rotation and scale end up as world values rather than values relative to root.
		/// </summary>
		void TransformSet(Transform transform, GameObject root, Vector3 pos, Vector3 rot, Vector3 scale )
		{
			transform.position = pos;
			transform.localRotation = Quaternion.Euler (rot.x, rot.y, rot.z);
			transform.localScale = scale;
			transform.parent = root.transform;
		}
		/// <summary>
		/// Parses one event line and returns the group that later lines use as parent: a WAVE line
		/// returns a new group, and any other line returns root unchanged. Columns 1-3 hold
		/// position, 4-6 rotation, 7-9 scale, 10 the STAGEEVENT_TYPE number and, for WAVE, 11 the
		/// wave number.
		/// </summary>
		GameObject CreateStageEvent( GameObject ownerObject, GameObject root, string data )
		{
			String[] cast = data.Split(',');
			GameObject additiveObject = null;
			StageEventController eventController = null;

			int eventNo = 0;

			int paramCount = 0;

			paramCount = 1; //init_pramCount
			Vector3 pos = new Vector3(float.Parse(cast[paramCount], CultureInfo.InvariantCulture), float.Parse(cast[paramCount+1], CultureInfo.InvariantCulture), float.Parse(cast[paramCount+2], CultureInfo.InvariantCulture));
			paramCount += 3;
			Vector3 rot = new Vector3(float.Parse(cast[paramCount], CultureInfo.InvariantCulture), float.Parse(cast[paramCount+1], CultureInfo.InvariantCulture), float.Parse(cast[paramCount+2], CultureInfo.InvariantCulture));
			paramCount += 3;
			Vector3 scale = new Vector3(float.Parse(cast[paramCount], CultureInfo.InvariantCulture), float.Parse(cast[paramCount+1], CultureInfo.InvariantCulture), float.Parse(cast[paramCount+2], CultureInfo.InvariantCulture));
			paramCount += 3;

			int type_buff = int.Parse(cast[paramCount]);
			STAGEEVENT_TYPE type = (STAGEEVENT_TYPE)type_buff;
			paramCount++;


			// Types that are not listed, and numbers with no matching enum name, fall through and
			// create nothing.
			switch (type) {
			case STAGEEVENT_TYPE.COLLISION:
			case STAGEEVENT_TYPE.MOVEPOINT:
			case STAGEEVENT_TYPE.STARTPOINT:
			case STAGEEVENT_TYPE.FOOTSWITCH:
			case STAGEEVENT_TYPE.MOVEPOINTPOLE:
				{
					
					// The full line is passed on, so the loader can read the type-specific columns
					// after column 10.
					additiveObject = OnLoadData(
						root,
						data,
						type,
						ref pos,
						ref rot,
						ref scale
					);

					if (additiveObject != null)
					{
						TransformSet(additiveObject.transform, root, pos, rot, scale );
					}
				}
				break;
			case STAGEEVENT_TYPE.ENEMY:
				{
					
					additiveObject = OnLoadData(
						root,
						data,
						type,
						ref pos,
						ref rot,
						ref scale
					);

					if (additiveObject != null)
					{
						TransformSet(additiveObject.transform, root, pos, rot, scale );
						OnCreateEnemy(additiveObject);
					}
				}
				break;
			case STAGEEVENT_TYPE.WAVE:
					{
						eventNo = int.Parse(cast[paramCount]);
						paramCount++;

						root = new GameObject();
						eventController = root.AddComponent<StageEventController>();
						eventController.m_stageEventType = type;
						eventController.m_eventNo = eventNo;

						// Wave 0 names the group "init" and wave 2 names it "wave2"; a negative
						// number keeps the default name.
						if (eventNo == 0)
						{
							root.name = "init";
						}
						else if( eventNo >= 1 )
						{
							root.name = "wave" + eventNo;	//管理しやすいように名前をつける
						}
						// The group sits directly under the owner, and later non-WAVE lines use it
						// as root until the next WAVE line.
						root.transform.parent = ownerObject.transform;
					}
					break;
			}

			return root;
		}

		/// <summary>
		/// Repeatedly finds a direct child of m_field named getObjectName and renames it; the
		/// rename is what lets the next search find the next match and lets the loop end once none
		/// remain.
		/// </summary>
		void GetCollisions( List<BoxCollider> list, string getObjectName )
		{
			bool next = true;
			while( next )
			{
				Transform emptyObject = m_field.transform.FindChild( getObjectName );
				if( emptyObject == null )
				{
					next = false;
				}

				if( emptyObject != null )
				{
					// The suffix is mGroundCollisions' count, so with that list the third match
					// becomes "_GroundCollision2".
					emptyObject.gameObject.name = "_" + getObjectName + mGroundCollisions.Count;
					// Adds the child's BoxCollider, or null if the child has none.
					list.Add( emptyObject.gameObject.GetComponent<BoxCollider>() );
				}
			}
		}



		/// <summary>
		/// クエストのIDをもとに必要なデータをロードし
		/// パスが記されたファイルの読み取るところまで実行します
		/// </summary>
		public void LoadQuestData(int questNo)
		{
			m_nowQuestID = questNo;
			
			// The file is read only while the list is empty, so after SetStageInformation or an
			// earlier call it is not read again until FinalizeManager clears the list.
			if (m_questDataList.Count == 0)
			{
				m_stageCount = 0;
				// Quest 7, for example, reads "StageCheck/Quest007".
				string questData = QUEST_DATA_PATH + questNo.ToString("000");
				List<string> list = ControlText.ReadData(questData);

				QuestData set;

				// Starting entry for tag lines that come before the first stage line; it reaches
				// the list only if a stageObject line follows.
				set = new QuestData();
				foreach (string data in list)
				{
					string[] cast = data.Split(',');
					// A line whose first character is "#" is skipped as a comment, and so is an
					// empty line.
					if (cast[0].Length > 0 && cast[0].Substring(0, 1) != "#")
					{
						switch (cast[QUEST_DATA_TAG])
						{
							case QUEST_TAG_STAGENO:
								set = new QuestData();
								set.stageID = int.Parse(cast[QUEST_DATA_PARAM]);
								m_stageCount++;
								break;
							case QUEST_TAG_FIELDOBJECT:
								set.fieldDataPath = cast[QUEST_DATA_PARAM];
								break;
							case QUEST_TAG_FIELDCAMERA:
								set.fieldCameraDataPath = cast[QUEST_DATA_PARAM];
								break;
							case QUEST_TAG_STAGEOBJECT:
								set.stageDataPath = cast[QUEST_DATA_PARAM];
								// set still refers to the listed entry, so lines after stageObject
								// and before the next stage line change that entry.
								m_questDataList.Add( set );
								break;
						}
					}
				}
			}
		}

		public System.Collections.IEnumerator ReloadQuestData( int nextStageID, Action<string> onError )
		{
			// An unknown stage id gives a fresh QuestData from GetQuestData rather than null.
			QuestData questData = GetQuestData( nextStageID );

			m_nowStageID = nextStageID;
            NowStageModelID = questData.modelID;

            AssetBundle fieldAssetBundle = null;

            // assetbundle_nameに対応したファイルを読み出す
            string[] strArrayData = questData.fieldDataPath.Split('/');
            string assetBundleName = null;
            if (strArrayData.Length > 2)
            {
                string fileName = strArrayData[2];
                assetBundleName = "world_" + fileName;
            }
            else
            {
                onError( "fieldDataPath is invalid" );
                yield break;
            }

            // The stage id is the reference key, released by the matching
            // RemoveAssetBundleReference once the camera and AI data have been read from the
            // bundle.
            Game.NewResources.ResourcesManager.GetInstance().AddAssetBundleReference(assetBundleName, nextStageID.ToString());

            System.Collections.IEnumerator waitDownload =
                Game.NewResources.ResourcesManager.GetInstance().DownloadStageArtData(
                assetBundleName,
                (AssetBundle assetBundle) =>
                { fieldAssetBundle = assetBundle; }
                );

            while (waitDownload.MoveNext()) { yield return null; }

            // Without a bundle the art is skipped, but onError does not stop the routine; camera
            // data is still requested with a null bundle.
            if (fieldAssetBundle != null)
            {
                System.Collections.IEnumerator loadwait =
                StageArtDataReload(STAGE_FIELD_ROOT, questData.fieldDataPath, fieldAssetBundle, onError);

                while (loadwait.MoveNext()) { yield return null; }
            }
            else
            {
                onError( "fieldAssetBundle is null" );
            }

			CameraComponent cameraComponent = CameraUtil.FindCameraComponent();
            List<string> stringList = ControlText.LoadStageCameraData( questData.fieldCameraDataPath, fieldAssetBundle );
            cameraComponent.AttachCameraControl(stringList, questData.fieldCameraDataPath);

            // AIの座標ファイルを読み出す
            if (nextStageID != 0)
            {
                PathFindingManager.AISimplePathData aiPathData = Game.NewResources.ResourcesManager.GetInstance().LoadAISimplePathData(questData.fieldDataPath, fieldAssetBundle);
                if (aiPathData != null)
                {
                    PathFindingManager pathFindingManager = PathFindingManager.GetInstance();
                    pathFindingManager.InitializeManagerUsingMainPrefab();
                    pathFindingManager.SetData(aiPathData);
                }
            }

            Game.NewResources.ResourcesManager.GetInstance().RemoveAssetBundleReference(assetBundleName, nextStageID.ToString());

            //イベント系のデータロード
            StageEventDataReload (STAGE_EVENT_ROOT, questData.stageDataPath, false);

            yield break;
		}

		/// <summary>
		/// Returns the first entry whose stageID matches, or a new QuestData when none matches.
		/// </summary>
		public QuestData GetQuestData( int nextStageID )
		{
			int index = m_questDataList.FindIndex( obj => obj.stageID == nextStageID );
			return ( index >= 0 ) ? m_questDataList[index] : new QuestData();
		}


        /// <summary>
        /// Tests each registered event collider against the object's x and z at the collider's own
        /// height, so only the horizontal footprint counts. Each MOVEPOINT collider that holds the
        /// point raises onStageSwitch once, so overlapping colliders raise it several times.
        /// </summary>
        public void RunStageChange( GameObject battleObject )
		{
			foreach( BoxCollider stageEvent in m_stageEventCollisions )
			{
				Vector3 pos = new Vector3(
					battleObject.transform.position.x,
					stageEvent.transform.position.y,
					battleObject.transform.position.z);
				if (stageEvent.bounds.Contains(pos))
				{
					StageEventController controller = stageEvent.gameObject.GetComponent<StageEventController>();
					if (controller.m_stageEventType == STAGEEVENT_TYPE.MOVEPOINT)
					{
						OnStageSwitch(stageEvent.gameObject);
					}
				}
			}
		}

		public void OnUpdate()
		{
		}

		/// <summary>
		/// フィールドオブジェクトの情報を作る(ロード処理)
		/// </summary>
		FieldObjectInfo MakeFieldObjectInfo(
			GameObject root,
			string data,
			STAGEEVENT_TYPE eventType,
			ref Vector3 pos,
			ref Vector3 rot,
			ref Vector3 scale
		)
		{
			StageEventController controller  = root.GetComponent<StageEventController>();
			// Only lines inside a WAVE group are recorded, and the group's wave number is what
			// MakeFieldObjects later filters on.
			if (controller == null || controller.m_stageEventType != STAGEEVENT_TYPE.WAVE)
			{
				return null;
			}

			String[] cast = data.Split(',');

			FieldObjectInfo info = new FieldObjectInfo();
			info.Type = eventType;
			info.WaveNumber = (uint)controller.m_eventNo;
			// Column 12 holds the id that MakeFieldObject passes to CreateBattleMob; column 11 is
			// not read here.
			info.DataID = uint.Parse(cast[12]);
			info.Position = pos;
			info.Rotation = rot;
			// UID stays 0 until dbgSetFieldObjectUID numbers the list.
			info.UID = 0;

			return info;
		}

		/// <summary>
		/// フィールドObejectの情報を作る(ロード処理)
		/// </summary>
		FieldEventInfo MakeFieldEventInfo(
			GameObject root,
			string data,
			STAGEEVENT_TYPE eventType,
			ref Vector3 pos,
			ref Vector3 rot,
			ref Vector3 scale
		)
		{
			StageEventController controller = root.GetComponent<StageEventController>();
			if (controller == null || controller.m_stageEventType != STAGEEVENT_TYPE.WAVE)
			{
				return null;
			}

			String[] cast = data.Split(',');
			// Type-specific columns start at 11, and the box size follows them. COLLISION reads
			// the box from columns 11-13, MOVEPOINT, STARTPOINT and FOOTSWITCH from 12-14, and
			// MOVEPOINTPOLE from 13-15.
			int paramCount = 11;

			FieldEventInfo info = new FieldEventInfo();
			info.Type = eventType;
			info.WaveNumber = (uint)controller.m_eventNo;
			info.Position = pos;
			info.Rotation = rot;
			info.Scale = scale;
			info.UID = 0;

			switch (eventType)
			{
				case STAGEEVENT_TYPE.COLLISION:
					{
					}
					break;
				case STAGEEVENT_TYPE.MOVEPOINT:
					{
						info.NextStageNumber = uint.Parse(cast[paramCount]);
						paramCount++;
					}
					break;
				case STAGEEVENT_TYPE.STARTPOINT:
				case STAGEEVENT_TYPE.FOOTSWITCH:
					{
						info.DataID = uint.Parse(cast[paramCount]);
						paramCount++;
					}
					break;
				case STAGEEVENT_TYPE.MOVEPOINTPOLE:
					{
						info.DataID = uint.Parse(cast[paramCount]);
						paramCount++;
						info.EventParam = uint.Parse(cast[paramCount]);
						paramCount++;
					}
					break;
			}
			info.BoxSize = new Vector3(float.Parse(cast[paramCount], CultureInfo.InvariantCulture), float.Parse(cast[paramCount + 1], CultureInfo.InvariantCulture), float.Parse(cast[paramCount + 2], CultureInfo.InvariantCulture));
			paramCount += 3;

			return info;
		}

		/// <summary>
		/// Turns the Y Euler angle into a direction on the XZ plane: y = 0 gives (0, 1), and y = 90
		/// gives (1, nearly 0).
		/// </summary>
		void c2sRotateToDirection(out vector2_xz direction, Vector3 rotate)
		{
			float angle = rotate.y * Mathf.Deg2Rad;
			direction.x = Mathf.Sin(angle);
			direction.z = Mathf.Cos(angle);
		}

		/// <summary>
		/// フィールドデータを生成し、リストに情報を格納
		/// </summary>
		public GameObject LoadFieldData(GameObject root, string data, STAGEEVENT_TYPE eventType, ref Vector3 pos, ref Vector3 rot, ref Vector3 scale)
		{
			// Matches LoadDataDelegate: ENEMY lines go to m_fieldObjectInfo and every other type
			// to m_fieldEventInfo. The null result tells CreateStageEvent to place nothing now.
			if (eventType == STAGEEVENT_TYPE.ENEMY)
			{
				m_fieldObjectInfo.Add(MakeFieldObjectInfo(root, data, eventType, ref pos, ref rot, ref scale));
			}
			else 
			{
				m_fieldEventInfo.Add( MakeFieldEventInfo( root, data, eventType, ref pos, ref rot, ref scale ) );
			}
			return null;
		}

		/// <summary>
		/// 指定されたもののみのフィールドデータを生成
		/// </summary>
		public void MakeFieldObjects(uint waveNumber)
		{
			// Only entries of the requested wave are built; calling this twice for one wave builds
			// them twice.
			foreach (FieldObjectInfo objectInfo in m_fieldObjectInfo)
			{
				if (objectInfo.WaveNumber == waveNumber)
				{
					MakeFieldObject(objectInfo);
				}
			}
			foreach (FieldEventInfo eventInfo in m_fieldEventInfo)
			{
				if (eventInfo.WaveNumber == waveNumber)
				{
					MakeFieldEvent(m_stageEvent, eventInfo);
				}
			}

			// Runs after the events exist, so the poles can see the wave's MOVEPOINT controllers.
			Update_MovePointPole();
		}

		/// <summary>
		/// テスト用:フィールドオブジェクトのUIDをstageManagerの配列番号で置換する
		/// </summary>
		public void dbgSetFieldObjectUID()
		{
			// Numbers the entries from 100 in list order, so the third entry gets 102.
			uint uid = 100;
			foreach (FieldObjectInfo info in m_fieldObjectInfo)
			{
				info.UID = uid;
				uid++;
			}
		}

		/// <summary>
		/// 初期位置への移動
		/// </summary>
		public bool GetStartPoint(GameObject battleObject)
		{
			// Uses the first STARTPOINT recorded for wave 0; false means none was found and the
			// object was not moved.
			foreach (FieldEventInfo info in m_fieldEventInfo)
			{
				if (info.WaveNumber == 0 && info.Type == STAGEEVENT_TYPE.STARTPOINT)
				{
					battleObject.transform.position = info.Position;
					ObjectStateController controller = battleObject.GetComponent<ObjectStateController>();
					// Passes the X Euler angle from the data line to quickRotate.
					controller.quickRotate(info.Rotation.x);
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// フィールドオブジェクトの生成
		/// </summary>
		GameObject MakeFieldObject(FieldObjectInfo info)
		{
			// Mobs are created with REMOTE control and with the UID recorded in the info.
			BattleData battleData = CharaManager.GetInstance().CreateBattleMob(
				info.UID,
				info.DataID,
				OBJECT_CONTROL_TYPE.REMOTE
			);
			if (battleData == null) return null;

			GameObject battleObject = battleData.gameObject;
			
			// Local position and rotation are set on the object as returned, without reparenting
			// it.
			battleObject.transform.localPosition = info.Position;
			battleObject.transform.localRotation = Quaternion.Euler(info.Rotation.x, info.Rotation.y, info.Rotation.z);
			
			ObjectStateController controller = battleObject.GetComponent<ObjectStateController>();
			if (controller != null)
			{
				// Passes the x of the facing: a Y rotation of 90 gives 1, and 270 gives -1.
				controller.quickRotate(battleObject.transform.forward.x);
			}

			return battleObject;
		}

		/// <summary>
		/// フィールドイベントの生成
		/// </summary>
		GameObject MakeFieldEvent(GameObject root, FieldEventInfo info)
		{
			// STARTPOINT is data only, read by GetStartPoint, so no object is built for it.
			if (info.Type == STAGEEVENT_TYPE.STARTPOINT)
			{
				return null;
			}
			else
			{
				GameObject additiveObject = null;
				if (info.Type != STAGEEVENT_TYPE.MOVEPOINTPOLE)
				{
					additiveObject = new GameObject();
					if (additiveObject == null)
					{
						return null;
					}
				}
				else
				{
					// Resources.LoadAssetAtPath takes a project asset path, which only the editor
					// provides; elsewhere it gives null and no pole is made. The index is formatted
					// to two digits, so 0 becomes "00.prefab".
					string dataPath = POLE_DATA_HEADPATH + string.Format("{0:d2}.prefab", 0);
					GameObject polePrefab = (GameObject)Resources.LoadAssetAtPath(dataPath, typeof(GameObject));
					additiveObject = polePrefab != null ? (GameObject)GameObject.Instantiate(polePrefab) : null;
					if (additiveObject == null)
					{
						return null;
					}
				}

				// Values are set before parenting, and the parent setter keeps the world pose, so
				// they act as world values; the object is named after its event type.
				additiveObject.transform.localPosition = info.Position;
				additiveObject.transform.localRotation = Quaternion.Euler(info.Rotation.x, info.Rotation.y, info.Rotation.z);
				additiveObject.transform.localScale = info.Scale;
				additiveObject.name = info.Type.ToString();
				additiveObject.transform.parent = root.transform;

				StageEventController eventController = additiveObject.AddComponent<StageEventController>();
				// m_eventNo takes DataID, which Update_MovePointPole compares between poles and
				// MOVEPOINT events.
				eventController.m_eventNo = (int)info.DataID;
				eventController.m_stageEventType = info.Type;
				if (info.Type == STAGEEVENT_TYPE.MOVEPOINT)
				{
					eventController.m_eventParam = (int)info.NextStageNumber;
				}
				if (info.Type == STAGEEVENT_TYPE.MOVEPOINTPOLE)
				{
					eventController.m_eventParam = (int)info.EventParam;
				}

				if (info.Type != STAGEEVENT_TYPE.MOVEPOINTPOLE)
				{
					// Non-pole events get a collider of the recorded size and join
					// m_stageEventCollisions, which RunStageChange tests; poles get no collider.
					BoxCollider boxCollider = additiveObject.AddComponent<BoxCollider>();
					boxCollider.size = info.BoxSize;
					StageManager.GetInstance().AddStageEventCollision(boxCollider);
				}

				return additiveObject;
			}
		}

		/// <summary>
		/// movePointPoleのイベントフラグ更新
		/// </summary>
		void Update_MovePointPole()
		{
			// Searches the whole event hierarchy, including events from earlier waves.
			StageEventController[] stageEventController = m_stageEvent.GetComponentsInChildren<StageEventController>();
			for (int i = 0; i < stageEventController.Length; i++)
			{
				if (stageEventController[i].m_stageEventType == STAGEEVENT_TYPE.MOVEPOINTPOLE)
				{
					MovePointPoleControl movePointPole = stageEventController[i].gameObject.GetComponent<MovePointPoleControl>();
					// Each pole is switched off, then on again if any MOVEPOINT shares its
					// m_eventNo.
					movePointPole.SwitchMovePoint(false);
					for (int j = 0; j < stageEventController.Length; j++)
					{
						if (stageEventController[j].m_stageEventType == STAGEEVENT_TYPE.MOVEPOINT && stageEventController[j].m_eventNo == stageEventController[i].m_eventNo)
						{
							movePointPole.SwitchMovePoint(true);
						}
					}
				}
			}
		}

		/// <summary>
		/// デバック用　地面のコライダーを集める
		/// </summary>
		public void DebugSetGroundCollision(GameObject rootObject)
		{
			// Runs the same renaming loop as GetCollisions, but on any root and always into
			// mGroundCollisions with the "_GroundCollision" prefix.
			bool next = true;
			while (next)
			{
				Transform emptyObject = rootObject.transform.FindChild(StageManager.COLLISION_NAME);
				if (emptyObject == null)
				{
					next = false;
				}

				if (emptyObject != null)
				{
					emptyObject.gameObject.name = "_GroundCollision" + mGroundCollisions.Count;
					mGroundCollisions.Add(emptyObject.gameObject.GetComponent<BoxCollider>());
				}
			}
		}

		/// <summary>
		/// ステージ情報からクエストデータを設定する
		/// </summary>
		public void SetStageInformation(stage_information[] stages)
		{
			// Replaces the quest list with entries built from the stage information; once the list
			// is filled, LoadQuestData no longer reads its file. stageDataPath and m_stageCount
			// are not set here.
			m_questDataList.Clear();
			DatabaseAsset databaseAsset = DatabaseAsset.GetInstance();
			foreach (stage_information stage in stages)
			{
				// Field and camera paths come from the map info looked up by the background model
				// id.
				MapInfo mapInfo = databaseAsset.GetMapInfo(stage.background.modelid);

				QuestData set;
				set = new QuestData();
				set.modelID = stage.background.modelid;
				set.bgmID = stage.background.musicid;
				set.stageID = (int)stage.stage_noid;
				set.fieldDataPath = mapInfo.fieldPath;
				set.fieldCameraDataPath = mapInfo.cameraPath;

				m_questDataList.Add(set);
			}
		}
	
		/// <summary>
		/// フィールド内のオブジェクトを名前で探す
		/// </summary>
		public GameObject FindFieldObject(string objectName)
		{
			// Searches by name among m_field's children, which the art loader names after their
			// file names; on no match it logs an error and returns null.
			Transform transform = m_field.transform.FindChild(objectName);

			if (transform != null)
			{
				return transform.gameObject;
			}

			Logger.Error("StageManager : GameObject not found! : " + objectName);
			return null;
		}
    }
}
