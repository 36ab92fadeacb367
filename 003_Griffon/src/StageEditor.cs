/*
 * Holds editor-side stage data. EnemyBaseData records an enemy's IDs, level and drop table.
 * StageEditData pairs a name with an edited object, its source prefab and a layer number.
 * StageEditor keeps the lists, popup controls, flags and paths that the editor windows read and
 * write. Apart from the StageEditData constructor, these types have no logic.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.Manager;
using Game.Stage;

public class EnemyBaseData
{
	public uint m_enemyID;
	public uint m_enemyMaster;
	public int m_level;
	public int m_dropTableID;
}

public class StageEditData
{
	/// <summary>
	/// Copies the four arguments into the properties unchanged.
	/// </summary>
	public StageEditData(string _name, GameObject _editObject, GameObject _originPrefab, int _layer)
	{
		Name = _name;
		EditObject = _editObject;
		OriginPrefab = _originPrefab;
		DataLayer = _layer;
	}

	public string Name { get; set; }

	public GameObject EditObject { get; set; }

	public GameObject OriginPrefab { get; set; }

	public int DataLayer { get; set; }
}

/// <summary>
/// エディタ画面表示の基盤
/// </summary>
public class StageEditor : MonoBehaviour
{
	// グラフィックデータ
	public GameObject m_rootGraphicObject = null;

	// サブディレクトリを含む全パラメータファイルのパス
	public string[] m_files;

	public string m_saveFilename = string.Empty;				// セーブしたファイル名
	public string m_saveFilePath = string.Empty;				// ステージに使用されているファイルのパス

	public GameObject m_rootObject;		// 消さないでくらはい。

	public GameObject m_rootCameraBoxObject; // カメラボックスルートNULLを保存しておく

	// グラフィック表示の編集を許可するか
	public bool m_isGraphicObjectCheck = false;

	// カメラのエリア表示の編集を許可するか
	public bool m_isCameraDataCheck = false;

	// ステージオブジェクトの編集を許可するか
	public bool m_isStageObjectCheck = false;

	// パス検索の編集を許可するか
	public bool m_isPathFindingChecked = false;

	// グラフィック表示編集のオートセーブ確認ウィンドウを開いているか
	public int m_noticeGraphicObjectSave;

	// カメラエリア編集のオートセーブ確認ウィンドウを開いているか
	public int m_noticeCameraDataSave;

	// ステージオブジェクト編集のオートセーブ確認ウィンドウを開いているか
	public int m_noticeStageObjectSave;

	// ウィンドウのフォーカスのチェック
	public bool m_isFocusCheck = false;

	/// <summary>
	/// グラフィック系エディットのリスト情報.
	/// </summary>
	public List<StageEditData> GraphicList = new List<StageEditData>();

	/// <summary>
	/// イベント系エディットのリスト情報.
	/// </summary>
	public List<StageEditData> GameEventList = new List<StageEditData>();

	/// <summary>
	/// 複数グラフィック ポップアップ管理クラス
	/// </summary>
	public PopupEditorControl m_graphicObjects = new PopupEditorControl();

	/// <summary>
	/// カメラエリア ポップアップ管理クラス
	/// </summary>
	public PopupEditorControl m_cameraObjects = new PopupEditorControl();

	/// <summary>
	/// チェックポイント ポップアップ管理クラス
	/// </summary>
	public PopupEditorControl m_stageCheckEvents = new PopupEditorControl();

	/// <summary>
	/// A relative path resolves against the process working directory.
	/// </summary>
	public string enemyAndObjectSavePath = "../server/resource";			// デバッグ操作したオブジェクトやエネミーの保存先

	public string eventSavePath = "../server/resource";			// イベントペイロードの保存先(ImportEventPayLoadで使用する)

	//------------------------------------------------------------------------
	// スクロール規制イベント（ID 300 を担当させる）
	public int m_scrollstopID = 300;

	public StageEventController m_selectController;

	//------------------------------------------------------------------------
	// ステージ上のオブジェクト、デバッグオブジェクト、エネミー

	public PopupEditorControl m_enemyTable = new PopupEditorControl();
	
	public GameObject m_selectObject;

	public string[] m_selectIdList;

	/// <summary>
	/// Starts empty for each new StageEditor.
	/// </summary>
	public List<EnemyBaseData> m_enemyBaseDataList = new List<EnemyBaseData>();

	public Color m_blue = new Color( 0.0f, 0.0f, 1.0f, 1.0f );
	/// <summary>
	/// The red channel is 102/255, about 0.4.
	/// </summary>
	public Color m_green = new Color( 102.0f / 255.0f, 1.0f, 0.0f, 1.0f );
	public bool m_isEnemyDataList = false;

	// 現在読み込んでいるファイル名などが入る
	public string m_loadFileName = string.Empty;

}
