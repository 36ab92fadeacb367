/*
 * Drives the battle scene's on-screen UI through one registered instance. Static entry points
 * route battle events through GetBtlUIMain to the live instance. The instance either spawns pooled
 * 3D popups (damage, recovery, weakness, buff numbers, HP bars, condition icons, chain odds,
 * speech balloons) under two parent objects, or raises C# events for other UI to handle. Awake
 * registers the instance and builds the pools, Start prefills three of them over several frames,
 * and OnDestroy deletes every pool before unregistering. Fixed-position panels are loaded
 * asynchronously by resource ID and kept in one list so they can be destroyed together, and
 * standby-room changes are forwarded to the window created for that room.
 */
using UnityEngine;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Solleren.Griffon.Network;
using Griffon;
using Griffon.mission_protocol;
using Griffon.Models;
using Window;
using Game.NewResources;

using DamageAttributeType = Solleren.Griffon.Network.DAMAGE_ATTRIBUTE_TYPE;


/// <summary>
///	バトルシーンのUIを管理するクラスです。
/// </summary>
public class BtlUIMain : MonoInstance<BtlUIMain>
{
	#region コールバックデリゲート
	/// <summary>自分のデータの振付け</summary>
	public event Action<BattleData> notify_attach_player;
	/// <summary>ターゲットデータの振付け</summary>
	public event Action<BattleData> notify_attach_target;
	/// <summary>護衛対象データの振付け</summary>
	public event Action<BattleData> notify_attach_guard;
	/// <summary>保護コアデータの振付け</summary>
	public event Action<BattleData> notify_attach_core;
	/// <summary>キャラクタ生成通知</summary>
	public event Action<BattleData, bool, bool, bool> notify_create_character;
	/// <summary>コンティニュー通知</summary>
	public event Action<CONTINUE_TYPE, uint, uint, uint, ulong, ulong> notify_continue;
	/// <summary>結果開始通知</summary>
	public event Action<string> notify_result_start;
	/// <summary>リスポーン開始の通知</summary>
	public event Action NotifyRespawnBegin;
	/// <summary>リスポーン終了の通知</summary>
	public event Action NotifyRespawnEnd;
	/// <summary>PvP-ラウンド終了の通知</summary>
	public event Action NotifyPvPRoundEnd;
	/// <summary>プリセットチャット欄を開く</summary>
	public event Action<bool> NotifyOpenPresetChat;
	/// <summary>チャットを受信したことを通知する</summary>
	public event Action<PlayerBattleData, string> NotifyReceiveChat;
	/// <summary>キャラクターActiveUIのイベント通知</summary>
	public event Action<string> NotifyCharacterActiveUIEvent;
    /// <summary>コンボ集計に変化があった時の通知</summary>
	public event Action<BattleData> NotifyComboUpdate;
	#endregion


	#region 汎用処理
	/// <summary>3Dカメラ</summary>
	private static Camera mainCamera = null;
	/// <summary>3Dカメラ</summary>
	private static Camera MainCamera {
		// Looked up lazily and kept in a static field shared by every instance. Because Unity's ==
		// treats a destroyed camera as null, a camera lost with its scene is searched for again on
		// the next access.
		get {
			if (mainCamera == null) {
				mainCamera = LinkCameraHelper.FindMainCamera();
			}
			return mainCamera;
		}
	}

	/// <summary>UIカメラ</summary>
	private static Camera uiCamera = null;
	/// <summary>UIカメラ</summary>
	private static Camera UICamera {
		// Same lazy lookup as the main camera, found by object name; every conversion into UI
		// coordinates depends on it.
		get {
			if (uiCamera == null) {
				uiCamera = LinkCameraHelper.FindCamera("UICamera");
			}
			return uiCamera;
		}
	}

	/// <summary>スクリーン表示用のシーンオブジェクト</summary>
	private static ScreenScalableObject screenSizeObject = null;
	/// <summary>スクリーン表示用のシーンオブジェクト</summary>
	private static ScreenScalableObject ScreenSizeObject {
		get {
			// Searched for only while an instance is registered. With no instance, null is
			// returned and the screen tests and clamps below fall back to their no-object results.
			if (screenSizeObject == null && MonoInstance<BtlUIMain>.GetInstance() != null) {
				screenSizeObject = MonoInstance<BtlUIMain>.GetInstance().GetComponentInChildren<ScreenScalableObject>();
			}
			return screenSizeObject;
		}
	}

	/// <summary>
	/// Largest gap along z, in world units, between the player and an object for which height
	/// clamping still applies.
	/// </summary>
	private const float ScreenClampDist = 5f;
	private static Vector3? screenClampBasePos;
	private static Vector3? ScreenClampBasePos {
		get {
			// Cached once per frame: LateUpdate resets the field to null, so the first call in the
			// next frame rereads the player's position. It stays null while there is no manager or
			// no player object, and then clamping is never skipped by distance.
			if (screenClampBasePos == null) {
				var charaMgr = CharaManager.GetInstance();
				if (charaMgr != null && charaMgr.SelfObject != null) {
					screenClampBasePos = charaMgr.SelfObject.CachedTransform.position;
				}
			}
			return screenClampBasePos;
	    }
	}

	/// <summary>
	/// 3Dの座標を2Dの座標に変換する
	/// </summary>
	/// <returns>The position3dto2d.</returns>
	/// <param name="pos">Position.</param>
	/// <param name="depth">UI座標として必要なz座標.</param>
	public static Vector3 ConvertPosition3Dto2D(Vector3 pos, float depth)
    {
		// Converts through the scene's main 3D camera.
		return ConvertPosition3Dto2D(MainCamera, pos, depth);
    }

	/// <summary>
	/// 3Dの座標を2Dの座標に変換する
	/// </summary>
	/// <returns>The position3dto2d.</returns>
	/// <param name="pos">Position.</param>
	/// <param name="depth">UI座標として必要なz座標.</param>
	public static Vector3 ConvertPosition3Dto2D(Camera target3DCamera, Vector3 pos, float depth)
	{
		// Projects the world point to screen pixels with the 3D camera, then unprojects those
		// pixels with the UI camera, so the result lies in the UI camera's world space. Only z is
		// replaced by the requested depth. If either camera is missing, pos comes back untouched,
		// z included.
		if ((null != target3DCamera) && (null != UICamera))
		{
			Vector3 position = target3DCamera.WorldToScreenPoint(pos);
			Vector3 convertPosition = UICamera.ScreenToWorldPoint(position);
			return new Vector3(convertPosition.x, convertPosition.y, depth);
		}
		return pos;
	}

	/// <summary>
	/// スクリーンの高さに合わせてオブジェクトの座標をクランプする
	/// </summary>
	/// <returns>スクリーンにクランプされた3Dの座標</returns>
	/// <param name="local_pos">3Dオブジェクトのローカル座標</param>
	/// <param name="height_offset">クランプ時に高さに足す値</param>
	public static Vector3 ClampToScreenHeight(Vector3 local_pos, float height_offset)
	{
		if (BtlUIMain.ScreenSizeObject != null)
		{
			// Half the screen object's local height is its top edge. Example: localScale.y 10 and
			// height_offset 1 cap y at 4, while a y of 3 is left as it is. Only the top is
			// limited, never the bottom.
			float base_height = BtlUIMain.ScreenSizeObject.transform.localScale.y * 0.5f;
			local_pos.y = Mathf.Min(local_pos.y, base_height - height_offset);
		}
		return local_pos;
	}
	/// <summary>
	/// スクリーンの高さに合わせてオブジェクトの座標をクランプする
	/// </summary>
	/// <returns>スクリーンにクランプされた3Dの座標</returns>
	/// <param name="pos">3Dオブジェクトの座標</param>
	/// <param name="local_pos">3Dオブジェクトのローカル座標</param>
	/// <param name="height_offset">クランプ時に高さに足す値</param>
	public static Vector3 ClampToScreenHeight(Vector3 pos, Vector3 local_pos, float height_offset)
	{
		if (BtlUIMain.ScreenClampBasePos != null)
		{
			// Objects far in front of or behind the player are not clamped. Example: with the
			// player at z 0, an object at z 7 is 7 away, above 5, so local_pos returns unchanged;
			// at z 3 it is clamped.
			if (BtlUIMain.ScreenClampDist < Mathf.Abs(BtlUIMain.ScreenClampBasePos.Value.z - pos.z))
			{
				return local_pos;
			}
		}
		return BtlUIMain.ClampToScreenHeight(local_pos, height_offset);
	}

	/// <summary>
	/// 座標がスクリーン外なのかを判定する
	/// </summary>
	/// <returns><c>true</c>スクリーン外.<c>false</c>スクリーン内.</returns>
	/// <param name="pos_3d">3Dの座標</param>
	public static bool IsInsideScreen(Vector3 pos_3d)
	{
		// Returns true when the point lies inside the screen bounds with no margin.
		return IsInsideScreenFrom2d(ConvertPosition3Dto2D(pos_3d, 0f), 0f, 0f);
	}

	/// <summary>
	/// 座標がスクリーン外なのかを判定する
	/// </summary>
	/// <returns><c>true</c>スクリーン外.<c>false</c>スクリーン内.</returns>
	/// <param name="pos_3d">３Dの座標</param>
	/// <param name="screen_ext_height">はみ出せるウィンドウの高さ</param>
	/// <param name="screen_ext_width">はみ出せるウィンドウの幅</param>
	public static bool IsInsideScreen(Vector3 pos_3d,
		float screen_ext_height, float screen_ext_width)
	{
		return IsInsideScreenFrom2d(ConvertPosition3Dto2D(pos_3d, 0f),
			screen_ext_height, screen_ext_width);
	}
	/// <summary>
	/// 座標がスクリーン外なのかを判定する
	/// </summary>
	/// <returns><c>true</c>スクリーン外.<c>false</c>スクリーン内.</returns>
	/// <param name="pos_2d">２Dの座標</param>
	/// <param name="screen_ext_height">はみ出せるウィンドウの高さ</param>
	/// <param name="screen_ext_width">はみ出せるウィンドウの幅</param>
	public static bool IsInsideScreenFrom2d(Vector3 pos_2d,
		float screen_ext_height, float screen_ext_width)
	{
		// Without the screen object the answer is always false. The bounds come from lossyScale
		// rather than localScale, so scaling on parent objects counts.
		if (ScreenSizeObject != null)
		{
			// The width margin is added to the x border and the height margin to the y border.
			float border_x = ScreenSizeObject.transform.lossyScale.x * 0.5f + screen_ext_width;
			float border_y = ScreenSizeObject.transform.lossyScale.y * 0.5f + screen_ext_height;
			// Strict comparisons put the border itself outside. Example: lossyScale.x 8 and a
			// width margin of 1 give border_x 5, so x 4.9 is inside and x 5 is not. True means
			// inside.
			if ((-border_x < pos_2d.x && pos_2d.x < border_x) &&
				(-border_y < pos_2d.y && pos_2d.y < border_y))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// 汎用的な吹き出し生成
	/// </summary>
	/// <param name="btl_data">データ</param>
	/// <param name="text">テキスト</param>
	private void _MakeSpeechBalloon(BattleData btl_data, string text)
	{
		if (btl_data == null)
		{
			return;
		}

		// Any balloon already showing for this character is closed inside GetNextSpeechBalloon
		// before a slot is picked.
		SpeechBalloon speech_balloon = GetNextSpeechBalloon(btl_data);

		if (speech_balloon == null)
		{
			return;
		}
		speech_balloon.SetUp(btl_data, text);
	}
	#endregion

	#region バトル開始エフェクト
	/// <summary>
	/// バトル開始時のエフェクトを生成する
	/// </summary>
	private void CreateBattleStartEffect()
	{
		// バトルの種類に寄って出すエフェクトの種類を分ける
		int? effect_code = null;
		// Solo waiting rooms and the multiplayer, PvP and mock modes map to two different effect
		// codes. Any other mode leaves the code null, and no effect is made.
		switch (GameMainObject.GetInstance().NowBattleMode)
		{
		case ROOM_TYPE.WAITINGROOM:			/* ソロ. */
			effect_code = 60002011;
			break;
		case ROOM_TYPE.MULTIPLAY:			/* マルチ. */
		case ROOM_TYPE.PVP_VSCOMPUTER:
		case ROOM_TYPE.PVP_VSPLAYER:
		case ROOM_TYPE.MOCK_BATTLE:
			effect_code = 60002161;
			break;
		}

		// コードが存在する場合
		if (effect_code.HasValue)
		{
			effectRoot.CreateEffect(effect_code.Value, false, Vector3.zero, null);
		}
	}
	#endregion

	#region 常駐しているUIのインスタンス化
	/// <summary>アクティブ状態の3DUIの親</summary>
	public GameObject m_active3DUIParent = null;
	/// <summary>イベント状態の3DUIの親</summary>
	public GameObject m_event3DUIParent = null;
	/// <summary>固定UIの親</summary>
	public GameObject m_fixityUIParent = null;
	/// <summary>キャラクターHP</summary>
	public GameObject m_characterHpPrefab = null;
	/// <summary>ダメージ数値</summary>
	public GameObject m_damageNumberPrefab = null;
	/// <summary>会話吹き出し</summary>
	public GameObject m_speechBalloonPrefab = null;
	/// <summary>SC発生確率</summary>
	public GameObject m_skillChainChancePrefab = null;
	/// <summary>弱点ダメージ</summary>
	public GameObject m_weaknessDamagePrefab = null;
	/// <summary>回復数値</summary>
	public GameObject m_buffItemNumberPrefab = null;
	/// <summary>録画タイマーのインジケーター.</summary>
	public GameObject m_recordVideoIndicatorPrefab = null;
	/// <summary>キャラクターの状態異常アイコン</summary>
	public GameObject m_characterconditionPrefab = null;
	/// <summary>固定表示UIリスト</summary>
	private List<GameObject> m_fixityUIList = new List<GameObject>();


	/// <summary>
	/// バトルシーンUIの3Dの親
	/// </summary>
	/// <param name="prefab">元になるプレハブ</param>
	/// <param name="name">生成したオブジェクトにつける名前</param>
	/// <param name="parent">生成したオブジェクトの親</param>
	/// <returns></returns>
	private GameObject MakeBattleUI_3D(GameObject prefab, string name, GameObject parent)
	{
		// Needs both a parent and a successful instantiate; otherwise null is returned and nothing
		// is attached.
		if (parent == null)
		{
			return null;
		}

		GameObject work_obj = MakePrefab(prefab, name);

		if (work_obj == null)
		{
			return null;
		}

		Transform work_trans = work_obj.transform;
		Transform prefab_trans = prefab.transform;
		// Setting transform.parent keeps the world pose. The prefab's local position, scale and
		// rotation are therefore copied afterward, so the copy sits relative to its new parent
		// exactly as authored.
		work_trans.parent = parent.transform;
		work_trans.localPosition = prefab_trans.localPosition;
		work_trans.localScale = prefab_trans.localScale;
		work_trans.localRotation = prefab_trans.localRotation;

		return work_obj;
	}

	/// <summary>
	/// アクティブ状態の3DUIを作成する
	/// </summary>
	/// <param name="prefab">元になるプレハブ</param>
	/// <param name="name">生成したオブジェクトにつける名前</param>
	/// <returns></returns>
	private GameObject MakeActive3DUI(GameObject prefab, string name)
	{
		return MakeBattleUI_3D(prefab, name, m_active3DUIParent);
	}

	/// <summary>
	/// Typed variant: takes T from the new object's root and sets its active state to the requested
	/// value.
	/// </summary>
	private T MakeActive3DUI<T> (GameObject prefab, string name, bool active) where T : MonoBehaviour
	{
		T obj = null;

		GameObject work_obj = MakeActive3DUI(prefab, name);

		if (work_obj != null)
		{
			obj = work_obj.GetComponent<T>();
			obj.gameObject.SetActive(active);
		}

		return obj;
	}
	/// <summary>
	/// イベント状態の3DUIを作成する
	/// </summary>
	/// <param name="prefab">元になるプレハブ</param>
	/// <param name="name">生成したオブジェクトにつける名前</param>
	/// <returns></returns>
	private GameObject MakeEvent3DUI(GameObject prefab, string name)
	{
		return MakeBattleUI_3D(prefab, name, m_event3DUIParent);
	}

	/// <summary>
	/// 固定表示UIを作成する
	/// </summary>
	/// <param name="prefab">元になるプレハブ</param>
	/// <returns></returns>
	private GameObject MakeFixityUI(GameObject prefab)
	{
		// Returns null without touching the list when there is no fixed parent or no prefab. The
		// copy is named after the prefab.
		if (m_fixityUIParent == null)
		{
			return null;
		}

		if (prefab == null)
		{
			return null;
		}

		GameObject work_obj = MakePrefab(prefab, prefab.name);

		if (work_obj == null)
		{
			return null;
		}

		Transform work_trans = work_obj.transform;
		Transform prefab_trans = prefab.transform;
		// Unlike the 3D variant, rotation is not copied from the prefab.
		work_trans.parent = m_fixityUIParent.transform;
		work_trans.localPosition = prefab_trans.localPosition;
		work_trans.localScale = prefab_trans.localScale;

		// アタッチしたUIはリストに登録する
		m_fixityUIList.Add(work_obj);

		return work_obj;
	}

	public T MakeFixityUI<T>(GameObject prefab) where T : MonoBehaviour
	{
		GameObject work_obj = MakeFixityUI(prefab);
		if (work_obj == null)
		{
			return null;
		}

		// The component search includes children, so T may sit below the prefab's root.
		return work_obj.GetComponentInChildren<T>();
	}

	/// <summary>
	/// UIの親を元に生成する
	/// </summary>
	/// <param name="prefab">元になるプレハブ</param>
	/// <param name="name">生成したオブジェクトにつける名前</param>
	/// <returns></returns>
	public static GameObject MakePrefab(GameObject prefab, string name)
	{
		GameObject obj = null;

		// A null prefab yields null with nothing logged. The copy is placed at the prefab's local
		// position and rotation taken as world values, which the UI builders here reset after
		// parenting.
		if (prefab != null)
		{
			obj = Instantiate(prefab, prefab.transform.localPosition, prefab.transform.localRotation) as GameObject;
			if (obj != null)
			{
				obj.name = name;
			}
			else
			{
				Logger.Debug("BattleUI MakePrefab : Has failed to create... <" + name + ">");
			}
		}

		return obj;
	}

	public static GameObject MakePrefab(GameObject prefab)
	{
		return MakePrefab(prefab, prefab.name);
	}

	/// <summary>
	/// 固定表示UIを削除する
	/// </summary>
	private void DeleteFixityUI()
	{
		// With no fixed parent, the list is left as it is.
		if (m_fixityUIParent == null)
		{
			return;
		}

		// 常駐しているUIを削除する
		foreach (GameObject obj in m_fixityUIList)
		{
			// Destroy takes effect at the end of the frame, so deactivating first hides the object
			// at once.
			obj.SetActive(false);
			Destroy(obj);
		}
		m_fixityUIList.Clear();
	}

	/// <summary>
	/// 固定表示UIの表示設定
	/// </summary>
	/// <param name="isShow">表示: true, 非表示: false</param>
	public void ShowFixityUI(bool isShow)
	{
		if (m_fixityUIParent != null)
		{
			// Hidden by scaling the parent to zero rather than deactivating it, so the children
			// stay active and keep their state.
			m_fixityUIParent.transform.localScale = isShow ? Vector3.one : Vector3.zero;
		}

		// The event buff window follows the same visibility.
		if (isShow)
		{
			// イベントバフを開く
			UIEventBuff.CheckAndOpen(false);
		}
		else
		{
			// イベントバフを閉じる
			WindowManager.Close(WindowIndex.EventBuff);
		}
	}
	#endregion

	#region UI再利用用のオブジェクト群
	/// <summary>弱点ダメージ再利用用リスト</summary>
	private BtlUICache<UIWeaknessDamage> weaknessDamageCache = null;
	/// <summary>ダメージ数値再利用用リスト</summary>
	private BtlUICache<DamageNumber> damageNumberCache = null;
	/// <summary>アイテム発動バフ再利用用リスト</summary>
	private BtlUICache<UIBuffItemNumber> buffItemNumberCache = null;
	/// <summary>キャラクターHP再利用用リスト</summary>
	private BtlUICache<BtlCharacterHP> characterHpCache = null;
	/// <summary>キャラクター状態異常_再利用用リスト</summary>
	private BtlUICache<UIBtlCondition> characterConditionCache = null;
	/// <summary>SC発生確率再利用用リスト</summary>
	private BtlUICache<UISkillChainChance> skillChainChanceCache = null;
	/// <summary>会話吹き出し再利用用リスト</summary>
	private BtlUICache<SpeechBalloon> speechBalloonCache = null;
	
	/// <summary>再利用UIのインスタンス化処理</summary>
	private void AwakeForUI()
	{
		// Pool sizes are 10 weakness, 20 damage and 8 buff objects, prefilled later from Start;
		// the other pools start empty and grow on demand. The weakness, damage, buff and speech
		// prefabs must be assigned, because their names are read directly here.
		weaknessDamageCache = new BtlUICache<UIWeaknessDamage>(
			m_weaknessDamagePrefab, m_weaknessDamagePrefab.name, 10, MakeActive3DUI, null
		);
		damageNumberCache = new BtlUICache<DamageNumber>(
			m_damageNumberPrefab, m_damageNumberPrefab.name, 20, MakeActive3DUI,
			(work, obj) => { return work == null || work.PlayTime < obj.PlayTime;}
		);
		buffItemNumberCache = new BtlUICache<UIBuffItemNumber>(
			m_buffItemNumberPrefab, m_buffItemNumberPrefab.name, 8, MakeActive3DUI,
			(work, obj) => {return work == null || work.PlayTime < obj.PlayTime;}
		);
		// No comparer, so when every HP bar is active GetNext appends a new one instead of reusing
		// one.
		characterHpCache = new BtlUICache<BtlCharacterHP>(
			m_characterHpPrefab, m_characterHpPrefab != null ? m_characterHpPrefab.name : null, 0, MakeActive3DUI, null
		);
		characterConditionCache = new BtlUICache<UIBtlCondition>(
			m_characterconditionPrefab, m_characterconditionPrefab != null ? m_characterconditionPrefab.name : null, 0, MakeActive3DUI, null
		);
		skillChainChanceCache = new BtlUICache<UISkillChainChance>(
			m_skillChainChancePrefab, m_skillChainChancePrefab != null ? m_skillChainChancePrefab.name : null, 0, MakeActive3DUI, null
		);
		// Balloons hang under the event parent, not the active parent.
		speechBalloonCache = new BtlUICache<SpeechBalloon>(
			m_speechBalloonPrefab, m_speechBalloonPrefab.name, 0, MakeEvent3DUI, null
		);
	}

	/// <summary>再利用UIの事前生成</summary>
	private IEnumerator PrepareInAdvanceForUI()
	{
		// Runs the three prefills one after another. Each yields a frame per created object, so an
		// empty start takes 38 frames in all.
		yield return StartCoroutine(damageNumberCache.Init());
		yield return StartCoroutine(weaknessDamageCache.Init());
		yield return StartCoroutine(buffItemNumberCache.Init());
	}

	/// <summary>再利用UIの破棄</summary>
	private void OnDestroyForUI()
	{
		// Every pool is deleted, whether it was prefilled or not.
		damageNumberCache.Delete();
		weaknessDamageCache.Delete();
		buffItemNumberCache.Delete();
		characterHpCache.Delete();
		characterConditionCache.Delete();
		skillChainChanceCache.Delete();
		speechBalloonCache.Delete();
	}


	/// <summary>次に表示する弱点ダメージの取得</summary>
	private UIWeaknessDamage GetNextWeaknessDamage(BattleData target)
	{
		UIWeaknessDamage work_data = null;

		// A character gets at most one weakness display. If one already tracks this target, it is
		// reused only when it can play again; otherwise null means nothing new is shown.
		foreach (var wd in weaknessDamageCache.ObjectList)
		{
			if (wd != null && wd.Target == target)
			{
				if (wd.IsCanPlay())
				{
					return wd;
				}
				return null;
			}
		}

		int count = weaknessDamageCache.ObjectList.Count;
		// Scans up to twice the initial count, 20 slots. Reaching the end of a shorter list
		// creates and appends a new display, and a finished display is returned at once; otherwise
		// the busy entry with the largest PlayTime is kept. Example: a full list of 20 busy
		// entries returns the one with the largest PlayTime, and nothing new is created.
		for (int i = 0; i < weaknessDamageCache.InitCount * 2; ++i)
		{
			if (count <= i)
			{
				// The newly created entry replaces any candidate found so far.
				work_data = weaknessDamageCache.Create();
				weaknessDamageCache.ObjectList.Add(work_data);
				break;
			}

			var weakness_damage = weaknessDamageCache.ObjectList[i];

			// 再生終了してるものがあれば
			if (weakness_damage.IsCanPlay())
			{
				return weakness_damage;
			}

			// 再生時間的に現在の最古の設定がいない場合は
			if (work_data == null || work_data.PlayTime < weakness_damage.PlayTime)
			{
				work_data = weakness_damage;
			}
		}
		return work_data;
	}

	/// <summary>次の会話吹出しの取得</summary>
	private SpeechBalloon GetNextSpeechBalloon(BattleData target)
	{
		// 対象と紐付けられた、会話吹き出しは強制で閉じて番が来るのを待ってもらう
		foreach (var sb in speechBalloonCache.ObjectList)
		{
			// Balloons bound to this character are forced to finish closing before a slot is
			// picked.
			if (sb.IsSameTarget(target))
			{
				sb.Anim_Close_Finish();
			}
		}

		// Uses the pool's plain rule, since this pool has no comparer: the first inactive balloon,
		// or else a new one.
		return speechBalloonCache.GetNext();
	}

	/// <summary>キャラクターの体力バー生成</summary>
	private void MakeCharacterHP(BattleData btl_data)
	{
		if (btl_data == null) { return; }

		// A bar is bound by assigning its target; the pool may grow by one.
		BtlCharacterHP obj = characterHpCache.GetNext();
		if (obj == null) { return; }

		obj.Target = btl_data;
	}

	/// <summary>キャラクターの状態異常アイコン生成</summary>
	private void MakeCharacterCondition(BattleData battleData)
	{
		if (battleData == null || m_characterconditionPrefab == null) return;

		UIBtlCondition obj = characterConditionCache.GetNext();
		if (obj == null) { return; }

		obj.Setup(battleData);
	}

	/// <summary>SC発生確率生成</summary>
	private void MakeSkillChainChance(BattleData btl_data)
	{
		if (btl_data == null) { return; }

		UISkillChainChance obj = skillChainChanceCache.GetNext();
		if (obj == null) { return; }

		obj.Target = btl_data;
	}

	/// <summary>
	/// ターゲットの上に3Dで出るダメージを生成
	/// </summary>
	/// <param name="damage">ダメージ量</param>
	/// <param name="btl_data">対象データ</param>
	private void _MakeDamage(int damage, int damage_attribute, int damage_chain, DamageAttributeType? attribute, Vector3 point, BattleData btl_data)
	{
		if (btl_data == null) { return; }

		// A weakness hit needs both a positive attribute value and a target weak to that
		// attribute. Example: damage_attribute 0 never counts as a weakness, even against a weak
		// target.
		bool is_weakness_attribute = 0 < damage_attribute && btl_data.isWeaknessAttribute(attribute);

		DamageNumber obj = damageNumberCache.GetNext();
		// The number is always shown. The weakness popup below is extra and may be refused by
		// GetNextWeaknessDamage.
		obj.OnDamage(damage, damage_attribute, damage_chain, attribute, point, btl_data, is_weakness_attribute, false);
		if (is_weakness_attribute)
		{
			UIWeaknessDamage weakness_damage = GetNextWeaknessDamage(btl_data);
			if (weakness_damage != null)
			{
				weakness_damage.Play(btl_data, damage_attribute, attribute);
			}
		}
	}

	/// <summary>
	/// HP回復数生成
	/// </summary>
	/// <param name="recovery">回復量</param>
	/// <param name="btl_data">対象データ</param>
	private void _MakeRecovery(int recovery, Vector3 point, BattleData btl_data)
	{
		if (btl_data == null) { return; }

		// Recovery shares the damage-number pool, so heals and hits compete for the same 20
		// prefilled objects.
		DamageNumber obj = damageNumberCache.GetNext();

		obj.OnRecovery(recovery, point, btl_data);
	}

	/// <summary>
	/// ターゲットの上に3Dで出る属性付与を生成
	/// </summary>
	/// <param name="btl_data">データ</param>
	private void _MakeAttributeOnlyDamage(int damage_attribute, DamageAttributeType? attribute, Vector3 point, BattleData btl_data)
	{
		if (btl_data == null) { return; }

		bool is_weakness_attribute = 0 < damage_attribute && btl_data.isWeaknessAttribute(attribute);
		DamageNumber obj = damageNumberCache.GetNext();
		// Same path as a hit, but with zero damage and chain and the last flag true, which marks
		// an attribute-only display.
		obj.OnDamage(0, damage_attribute, 0, attribute, point, btl_data, is_weakness_attribute, true);
		if (is_weakness_attribute)
		{
			UIWeaknessDamage weakness_damage = GetNextWeaknessDamage(btl_data);
			if (weakness_damage != null)
			{
				weakness_damage.Play(btl_data, damage_attribute, attribute);
			}
		}
	}

	/// <summary>
	/// バフアイテムが使われた際、キャラクターの上に発動中を表す数値を生成
	/// </summary>
	/// <param name="condition">バフ条件</param>
	/// <param name="param">変動数値</param>
	/// <param name="battleData">処理を行わせるキャラデータ</param>
	private void _MakeBuffItemNumber(BATTLE_CONDITION condition, int param, BattleData battleData)
	{
		if (battleData == null) { return; }

		// This pool has a comparer, so when every object is active the one with the largest
		// PlayTime is replayed instead of growing the pool.
		UIBuffItemNumber obj = buffItemNumberCache.GetNext();
		if (obj != null)
		{
			obj.Play(battleData, condition, param);
		}
	}
	#endregion

	#region バトル用通知コールバック
	/// <summary>プレイヤーをはじめとした各種キャラクターのビューの生成通知</summary>
	private void _NotifyCreateCharacter(BattleData btl_data, bool isSelf, bool isWaitingRoom)
	{
		if (btl_data == null)
		{
			return;
		}

		// Self counts as neither ally nor enemy. Anyone who is not self and not on the player's
		// team is an enemy.
		bool is_ally = !isSelf && CharaManager.IsMyTeammate(btl_data.TeamId);
		bool is_enemy = !isSelf && !is_ally;

		// In the waiting room no HP bars or condition icons are made, while the chain-chance
		// display below still is.
		if (!isWaitingRoom)
		{
			// バトルHP
			if (m_characterHpPrefab != null)
			{
				// PvP-style modes put bars on everyone but the player; other modes put them only
				// on enemies. Example: in a co-op quest an ally gets no bar, while a monster does.
				if (GameMainObject.GetInstance().IsPvPStyleMode)
				{
					// 自分以外なら表示する
					if (!isSelf)
					{
						MakeCharacterHP(btl_data);
					}
				}
				else if (is_enemy)
				{
					// 敵なら表示する
					MakeCharacterHP(btl_data);
				}
			}
			

			// 状態異常アイコン
			if (m_characterconditionPrefab != null)
			{
				MakeCharacterCondition(btl_data);
			}
		}

		// SC発生確率
		if (m_skillChainChancePrefab != null && !btl_data.IsDestructionObject)
		{
			MakeSkillChainChance(btl_data);
		}

		// その他イベントへ渡してあげる
		if (notify_create_character != null)
		{
			// Listeners receive the derived ally and enemy flags as well as the data.
			notify_create_character(btl_data, isSelf, is_ally, is_enemy);
		}
	}

	/// <summary>NPCのビューの生成通知</summary>
	private void _NotifyCreateNpc(BattleData btl_data, npcinformation ni)
	{
		if (btl_data == null) { return; }
		
		// NPCs first take the common character path as non-self and outside the waiting room, so
		// the usual HP and condition rules apply before the type-specific steps.
		_NotifyCreateCharacter(btl_data, false, false);

		switch(ni.objecttype)
		{
		// ターゲット
		case (int)Griffon.mission_protocol.enum_objecttype.OT_TARGET: // the entity kinds are the objecttype numbers (guessed)
			if (notify_attach_target != null) notify_attach_target(btl_data);
			break;

		// 護衛対象
		case (int)Griffon.mission_protocol.enum_objecttype.guard:
			// The guard's HP bar and condition icon are made only when a listener is attached to
			// the guard event.
			if (notify_attach_guard != null)
			{
				notify_attach_guard(btl_data);
				// バトルHP
				MakeCharacterHP(btl_data);
				// 状態異常アイコン
				MakeCharacterCondition(btl_data);
			}
			break;
		}
	}

	/// <summary>保護コアの生成通知</summary>
	private void _NotifyCreateCore(BattleData btlData)
	{
		if (btlData == null) { return; }

		// Cores get the common character handling first, then the core listeners.
		_NotifyCreateCharacter(btlData, false, false);

		if (notify_attach_core != null)
		{
			notify_attach_core(btlData);
		}
	}

	/// <summary>プレイヤーの生成通知</summary>
	public static void NotifyCreateCharacter(BattleData btl_data, bool isSelf, bool isWaitingRoom)
	{
		// Like every static entry point routed through GetBtlUIMain, does nothing when no instance
		// is registered.
		GetBtlUIMain(instance => instance._NotifyCreateCharacter(btl_data, isSelf, isWaitingRoom));
	}

	/// <summary>プレイヤーの生成通知</summary>
	public static void NotifyCreateCharacter(BattleData btl_data, bool isSelf)
	{
		// Overload for callers outside the waiting room.
		GetBtlUIMain(instance => instance._NotifyCreateCharacter(btl_data, isSelf, false));
	}

	/// <summary>NPCの生成通知</summary>
	public static void NotifyCreateNpc(BattleData btl_data, npcinformation ni)
	{
		GetBtlUIMain(instance => instance._NotifyCreateNpc(btl_data, ni));
	}

	/// <summary>保護コアの生成通知</summary>
	public static void NotifyCreateCore(BattleData btlData)
	{
		GetBtlUIMain(instance => instance._NotifyCreateCore(btlData));
	}
	#endregion

	#region 再利用IU


	/// <summary>ダメージ表示の生成処理</summary>
	public static void MakeDamage(int damage, int damage_attribute, int damage_chain, DamageAttributeType? attribute, Vector3 point, BattleData btl_data)
	{
		GetBtlUIMain(instance => instance._MakeDamage(damage, damage_attribute, damage_chain, attribute, point, btl_data));
	}
	public static void MakeRecovery(int recovery, Vector3 point, BattleData btl_data)
	{
		GetBtlUIMain(instance => instance._MakeRecovery(recovery, point, btl_data));
	}

	/// <summary>属性付与の生成処理</summary>
	public static void MakeAttributeOnlyDamage(int damage_attribute, DamageAttributeType? attribute, Vector3 point, BattleData btl_data)
	{
		GetBtlUIMain(instance => instance._MakeAttributeOnlyDamage(damage_attribute, attribute, point, btl_data));
	}

	/// <summary>アイテム条件発動の生成処理</summary>
	public static void MakeBuffItemNumber(BATTLE_CONDITION condition, int param, BattleData battleData)
	{
		GetBtlUIMain(instance => instance._MakeBuffItemNumber(condition, param, battleData));
	}
	#endregion

	#region 会話吹出し
	/// <summary>会話吹き出し情報の生成</summary>
	public static void MakeSpeechBalloon(BattleData btl_data, string text)
	{
		GetBtlUIMain(instance => instance._MakeSpeechBalloon(btl_data, text));
	}
	#endregion

	#region 各コールバックの振付け
	/// <summary>自分のデータを認識したデータを振る</summary>
	private void AttachPlayerCharacter(BattleData btl_data)
	{
		if (notify_attach_player != null)
		{
			notify_attach_player(btl_data);
		}
	}

	/// <summary>ターゲットのデータを認識したデータを振る</summary>
	private void AttachTarget(BattleData btl_data)
	{
		if (notify_attach_target != null)
		{
			notify_attach_target(btl_data);
		}
	}

	/// <summary>コンティニュー可能になったことを通達</summary>
	private void _OnContinue(CONTINUE_TYPE continueType, uint continueCoinNum, uint nowStone, uint needStone, ulong noPenaltyLimit, ulong penaltyLimit)
	{
		if (notify_continue != null)
		{
			notify_continue(continueType, continueCoinNum, nowStone, needStone, noPenaltyLimit, penaltyLimit);
		}
	}
	#endregion

	#region バトルUI作成指示
	/// <summary>
	/// バトルシーンのUIのインスタンスを作成する
	/// バトルUIは2種類存在する
	/// 3DUIは3Dカメラによって、表示位置が動くUIを指す
	/// 固定表示UIはバトルシーンの特定の固定場所に表示されるUIを指す
	/// </summary>
	public void CreateBattleUI()
	{
		// 固定表示UI
		if (m_fixityUIParent != null)
		{
			ResourceID[] ids = {
				ResourceID.BattleActionPallet, ResourceID.BattleVirtualStick, ResourceID.BattleStatus,
				ResourceID.BattleUIEffectRoot
			};

			foreach (var id in ids)
			{
				// Loading is asynchronous: each panel is built and added to the fixed list in its
				// callback, so it may appear after this method returns.
				ResourcesManager.GetInstance().DataLoad(id, obj => MakeFixityUI(obj as GameObject));
			}
		}
	}

	/// <summary>
	/// クエスト用UIを作成する
	/// </summary>
	public void CreateQuestBattleUI()
	{
		if (m_fixityUIParent != null)
		{
			ResourceID[] ids = {
				ResourceID.BattleContinue, ResourceID.BattleTreasure, ResourceID.BattleQuestCounter,
				ResourceID.BattlePresetChatList, ResourceID.BattleTotalChainCount
			};

			foreach (var id in ids)
			{
				// Same loader pattern. The preset chat list is also loaded by the PvP and standby
				// setups.
				ResourcesManager.GetInstance().DataLoad(id, obj => MakeFixityUI(obj as GameObject));
			}
		}

		// Runs even without a fixed parent.
		UIEventBuff.CheckAndCreate();
	}

	/// <summary>
	/// PvP用UIを作成する
	/// </summary>
	public void CreatePvPBattleUI()
	{
		if (m_fixityUIParent != null)
		{
			ResourceID[] ids = {
				ResourceID.BattleUICountdown, ResourceID.BattlePvPKillLog, ResourceID.BattlePvPPoint,
				ResourceID.BattlePvPPointLog, ResourceID.BattlePvPRespawn, ResourceID.PvPMiniMap,
				ResourceID.BattlePresetChatList, ResourceID.VoteSurrender
			};

			foreach (var id in ids)
			{
				ResourcesManager.GetInstance().DataLoad(id, obj => MakeFixityUI(obj as GameObject));
			}
		}
	}

	/// <summary>
	/// バトルシーンのUIインスタンスを削除する
	/// </summary>
	public void DeleteBattleUI()
	{
		// 情報削除
		if (NotifyCharacterActiveUIEvent != null) NotifyCharacterActiveUIEvent("delete");

		// 固定表示UI
		DeleteFixityUI();

		// 並び替え中バッグ
		WindowManager.Delete(WindowIndex.SortOutItem);
	}
	#endregion

	#region チャットリストUIへの指示
	public void OpenPresetChatList(bool enableDirectChat)
	{
		if (NotifyOpenPresetChat != null)
		{
			NotifyOpenPresetChat(enableDirectChat);
		}
	}
	#endregion

	#region チャット受信
	public void ReceiveChat(BattleData battle_data, string message)
	{
		// The filtered text is what both the balloon and the chat listeners receive.
		message = NgwordTableHelper.AnalysisNGWord(message);
		_MakeSpeechBalloon(battle_data, message);

		// Only player characters that are PlayerBattleData reach the chat listeners; other
		// speakers still get a balloon.
		if(battle_data.IsPlayer && NotifyReceiveChat != null)
		{
			var player = battle_data as PlayerBattleData;
			if (player != null)
			{
				NotifyReceiveChat(player, message);
			}
		}
	}
    #endregion

    #region コンボ集計UIに対する指示
    /// <summary>コンボ情報更新を受けた時の通知</summary>
    private void _ComboUpdate(BattleData battle_data)
    {
    	if(NotifyComboUpdate != null)
    	{
    		NotifyComboUpdate(battle_data);
    	}
    }

    /// <summary>コンボ情報更新指示</summary>
    public static void ComboUpdate(BattleData battle_data)
    {
    	// Checks for the instance directly instead of through GetBtlUIMain, with the same effect.
    	if(MonoInstance<BtlUIMain>.GetInstance() != null)
    	{
    		MonoInstance<BtlUIMain>.GetInstance()._ComboUpdate(battle_data);
    	}
    }
    #endregion

    #region バトル通知
	/// <summary>バトル開始通知</summary>
	public void OnBattleStart()
	{
		CreateBattleStartEffect();
	}

	/// <summary>リザルトへの遷移</summary>
	public void OnQuestResult(GriffonData.QuestIdentifier _currentQuestID, uint firstTimeFlags,
		uint _hostObjectID, QuestResultModel model)
	{
		Griffon.EventBattleQuestResult result = new Griffon.EventBattleQuestResult();
		result.QuestID = UserInfoModel.Get().WebRoomInfo.MasterQuestId;
		result.isClear = model.ResultRank != ranktype.RANK_TYPE_NONE;	// 失敗以外はクリアしたことにする
		result.Passive.SkillCode = model.InspirationSkill.code;
		result.Passive.IsFirstLearning = model.InspirationSkill.isFirstLearning;

		// クエストルームへ結果を通知する
		QuestRoomModel.Get().OnQuestResult(result.QuestID, result.isClear);

		
		// The result is handed to an event trigger whose OnResult callback builds the result
		// screen; Event_Battle_Result starts that sequence.
		new EventTrigger(result)
		{
			OnResult = () =>
			{
				// Listeners receive an empty string here.
				if (notify_result_start != null) notify_result_start(string.Empty);

				ResourcesManager.GetInstance().DataLoad(ResourceID.BattleQuestResult, 
				(obj) => {
					GameObject instance = Instantiate(obj as GameObject) as GameObject;
					// If the result prefab could not be instantiated, the battle scene's result
					// wait is released through OnResultFinish(false), so the battle does not keep
					// waiting.
					if (instance == null)
					{
						BattleScene battle = MonoInstance<BattleScene>.GetInstance();
						if (battle != null)
						{
							// 結果画面の遷移失敗したらアタッチをしたことにして結果待機解除状態にする
							battle.OnResultFinish(false);
						}
						return;
					}

					QuestResultController resultController = instance.GetComponent<QuestResultController>();
					// Setup receives the quest, first-clear flags and host ID captured from the
					// outer call.
					resultController.Setup(_currentQuestID, firstTimeFlags, _hostObjectID);
				});
			}
		}.Event_Battle_Result();

		// EventBuffを閉じる
		WindowManager.Close(WindowIndex.EventBuff);
	}
	#endregion

	#region 起動状態のシーン制御
	/// <summary>入力中表示の更新</summary>
	protected void UpdateNowWriting()
	{
		// Called every frame from Update.
		CharaManager.UpdateNowWriting();
	}
	#endregion

	#region Instance生成時・破棄時の処理

	EffectRootController effectRoot;
	/// <summary>
	/// Disposed in OnDestroy.
	/// </summary>
	EffectOwner effectOwner = new EffectOwner();

	void Awake()
	{
		// Found first, so the battle start effect has a root to create into.
		this.effectRoot = EffectRootController.FindEffectRoot();

		// Registered before the pools are built, so static entry points reach this instance from
		// here on.
		SetInstance(this);

		// 録画インジケーターの追加.
		GameObject recordVideoIndicator = MakePrefab(
			m_recordVideoIndicatorPrefab, "RecordVideoIndicator");
		// Only the scale is reset after parenting.
		recordVideoIndicator.transform.parent = transform;
		recordVideoIndicator.transform.localScale = Vector3.one;

		// The pools exist from here, but their prefill waits until Start.
		AwakeForUI();
	}

	void Start()
	{
		// Pools used before the prefill finishes still work, because GetNext simply creates
		// objects.
		StartCoroutine(PrepareInAdvanceForUI());
	}

	void LateUpdate()
	{
		// Runs after all Update calls, so clamp calls during one frame share one player position
		// and the next frame reads a fresh one.
		screenClampBasePos = null;
	}

	void Update()
	{
		UpdateNowWriting();
	}

	void OnDestroy()
	{
		// The pools are deleted before the instance is unregistered.
		effectOwner.Dispose();
		OnDestroyForUI();

		RemoveInstance();
	}

	/// <summary>自分のデータの振付け</summary>
	static public void AttachPlayer(BattleData btl_data)
	{
		GetBtlUIMain(instance => instance.AttachPlayerCharacter(btl_data));
	}

	/// <summary>自分のデータの解除</summary>
	static public void RemovePlayer()
	{
		// Listeners receive null to detach the player.
		GetBtlUIMain(instance => instance.AttachPlayerCharacter(null));
	}

	/// <summary>ターゲットの振付け</summary>
	static public void OnTarget(BattleData btl_data)
	{
		GetBtlUIMain(instance => instance.AttachTarget(btl_data));
	}

	/// <summary>コンティニュー通知</summary>
	static public void OnContinue(CONTINUE_TYPE continueType, uint continueCoinNum, uint nowStone, uint needStone, ulong noPenaltyLimit, ulong penaltyLimit)
	{
		GetBtlUIMain(instance => instance._OnContinue(continueType, continueCoinNum, nowStone, needStone, noPenaltyLimit, penaltyLimit));
	}

	/// <summary>リスポーン開始の通知</summary>
	static public void OnRespawnBegin()
	{
		// The event is raised inside the callback, so a missing instance and an absent listener
		// both skip silently.
		GetBtlUIMain(instance => {
			if (instance.NotifyRespawnBegin != null)
			{
				instance.NotifyRespawnBegin();
			}
		});
	}

	/// <summary>リスポーン終了の通知</summary>
	static public void OnRespawnEnd()
	{
		GetBtlUIMain(instance => {
			if (instance.NotifyRespawnEnd != null)
			{
				instance.NotifyRespawnEnd();
			}
		});
	}

	/// <summary>PvP-ラウンド終了の通知</summary>
	static public void OnPvPRoundEnd()
	{
		GetBtlUIMain(instance => {
			if (instance.NotifyPvPRoundEnd != null)
			{
				instance.NotifyPvPRoundEnd();
			}
		});
	}

	/// <summary>
	/// Central guard: the callback runs synchronously only when an instance exists; otherwise it is
	/// dropped.
	/// </summary>
	static public void GetBtlUIMain(Action<BtlUIMain> OnComplete)
	{
		BtlUIMain inst = MonoInstance<BtlUIMain>.GetInstance();
		if (inst != null)
		{
			OnComplete(inst);
		}
	}

	#endregion

	#region スタンバイ状態での情報共有

	private StandbyRoomUIBase m_standbyRoomUI = null;
	public bool IsStandbyStartOk { get; set; }

	public static uint RoomMasterId
	{
		get
		{
			// Zero when no battle scene exists.
			return MonoInstance<BattleScene>.GetInstance() != null ?
				MonoInstance<BattleScene>.GetInstance().HostObjectID : 0;
		}
	}

	public static bool IsRoomMaster
	{
		get
		{
			// True when the player's own object ID equals the host ID.
			return CharaManager.IsSelfObjectID(RoomMasterId);
		}
	}

	// ランク表示するモード
	public static bool IsShowRoomRank
	{
		get
		{
			var battleMode = GameMainObject.GetInstance().NowBattleMode;
			// Only player-versus-player and mock battles show the room rank.
			return battleMode == ROOM_TYPE.PVP_VSPLAYER ||
				battleMode == ROOM_TYPE.MOCK_BATTLE;
		}
	}

	// 対戦モードのローディング表示
	public static bool IsShowPvPStandbyLoading
	{
		get
		{
			var battleMode = GameMainObject.GetInstance().NowBattleMode;
			// Adds the NPC-opponent mode to the rank-showing modes.
			return battleMode == ROOM_TYPE.PVP_VSPLAYER ||
				battleMode == ROOM_TYPE.PVP_VSNPCER ||
				battleMode == ROOM_TYPE.MOCK_BATTLE;
		}
	}

	/// <summary>スタンバイUIを作成する</summary>
	public void CreateStandbyRoomUI(questid_struct questId, uint startOK, playerinformation[] players, uint coin)
	{
		// Only exactly 1 means ready; 0, 2 or any other value gives false.
		IsStandbyStartOk = (startOK == 1) ? true : false;

		// スタンバイルームUIの作成
		WindowManager.PerformedToCreateAndWindow<StandbyRoomUI>(window =>
		{
			m_standbyRoomUI = window;
			window.Open();
			window.InitializeQuestRoom(QuestTableHelper.Convert(questId), coin);
		});

		// チャットUIの生成（材料の読み込み）
		if (m_fixityUIParent != null)
		{
			// The standby room loads only the stick and the preset chat. Both join the fixed list
			// and are removed by DestroyStandbyRoomUI.
			ResourceID[] ids = { ResourceID.BattleVirtualStick, ResourceID.BattlePresetChatList };

			foreach (var id in ids)
			{
				ResourcesManager.GetInstance().DataLoad(id, obj => MakeFixityUI(obj as GameObject));
			}
		}

		// イベントバフ
		UIEventBuff.CheckAndOpen(true);
	}

	/// <summary>スタンバイUIを作成する（PvP用</summary>
	public void CreateStandbyPvPRoomUI(string guildName, string roomName, uint startOK, playerinformation[] players, uint coin, GriffonData.QuestIdentifier? questId)
	{
		IsStandbyStartOk = (startOK == 1) ? true : false;

		// スタンバイルームUIの作成
		WindowManager.PerformedToCreateAndWindow<StandbyPvPRoomUI>(window =>
		{
			m_standbyRoomUI = window;
			window.Open();
			window.InitializePvPRoom(guildName, roomName, coin, questId);
		});


		// チャットUIの生成（材料の読み込み）
		if (m_fixityUIParent != null)
		{
			ResourceID[] ids = { ResourceID.BattleVirtualStick, ResourceID.BattlePresetChatList };

			foreach (var id in ids)
			{
				ResourcesManager.GetInstance().DataLoad(id, obj => MakeFixityUI(obj as GameObject));
			}
		}

		// イベントバフ
		UIEventBuff.CheckAndOpen(true);
		var userInfo = UserInfoModel.Get();
		// User info is requested again only when PvP buffs apply.
		if (userInfo.PvPBuffable)
		{
			userInfo.Request(null);
		}
	}

	/// <summary>スタンバイUIから読み込みしたものを破棄する</summary>
	public void DestroyStandbyRoomUI()
	{
		if (m_standbyRoomUI != null)
		{
			// Lets the standby window clean up its own resources before the related windows and
			// fixed panels are deleted.
			m_standbyRoomUI.DestroyStandbyUI();
		}

		// Windows that may have been opened from the room are deleted, not just closed.
		WindowManager.Delete(WindowIndex.QuestMenu);
		WindowManager.Delete(WindowIndex.QuestAreaDetail);
		WindowManager.Delete(WindowIndex.QuestDetail);
		WindowManager.Delete(WindowIndex.QuestDetailLimited);
		WindowManager.Delete(WindowIndex.QuestDetailPvE);
		WindowManager.Delete(WindowIndex.QuestRoomSetting);
		WindowManager.Delete(WindowIndex.ItemDetail);
		WindowManager.Delete(WindowIndex.BattleOptionMenu);
		WindowManager.Delete(WindowIndex.OptionMenu);
		WindowManager.Delete(WindowIndex.DescriptionDisplay);
		WindowManager.Delete(WindowIndex.CharacterDrama);
		WindowManager.Delete(WindowIndex.UnlockQuest);
		WindowManager.Delete(WindowIndex.ShopMenu);
		WindowManager.Delete(WindowIndex.EventBuff);
		WindowManager.Delete(WindowIndex.WebViewWindow);

		// Fixed panels loaded for the standby room are destroyed here as well.
		DeleteFixityUI();
	}

	/// <summary>スタンバイUIのクエスト名を変更</summary>
	public void ChangeQuestName(GriffonData.QuestIdentifier questId)
	{
		if (m_standbyRoomUI != null)
		{
			m_standbyRoomUI.ChangeQuest(questId);
		}
	}

	/// <summary>スタンバイUIのルームマスター変更</summary>
	public void OnChangeRoomMaster()
	{
		if (m_standbyRoomUI != null)
		{
			m_standbyRoomUI.OnUpdateRoomMaster();
		}
	}

	/// <summary>スタンバイUIのカウントダウンを開始する</summary>
	public void StartCountDown(int countdownSec)
	{
		if (m_standbyRoomUI != null)
		{
			m_standbyRoomUI.StartCountDown(countdownSec);
		}
	}

	/// <summary>スタンバイUIのカウントダウンキャンセル</summary>
	public void CanceCountDown()
	{
		if (m_standbyRoomUI != null)
		{
			m_standbyRoomUI.CancelCountDown();
		}
	}

	/// <summary>スタンバイUIにゲーム開始可能になったことを通達</summary>
	public void SetStartOK(uint startOK)
	{
		// Stored even while no window exists, so the flag is already current when the window
		// opens.
		IsStandbyStartOk = (startOK == 1) ? true : false;

		if (m_standbyRoomUI != null)
		{
			m_standbyRoomUI.OnUpdateStartOk();
		}
	}

	/// <summary>スタンバイUIに人が入ってきたことを通達</summary>
	public void JoinNewPlayer(int slot)
	{
		if (m_standbyRoomUI != null)
		{
			m_standbyRoomUI.JoinNewPlayer(slot);
		}
	}

	/// <summary>スタンバイUIに人が抜けたことを通達</summary>
	public void ExitPlayer(uint removeobjectid)
	{
		if (m_standbyRoomUI != null)
		{
			m_standbyRoomUI.ExitPlayer(removeobjectid);
		}
	}

	/// <summary>スタンバイUIのコインの数を変更</summary>
	public void ChangeCoin(uint coin)
	{
		if (m_standbyRoomUI != null)
		{
			m_standbyRoomUI.ChangeCoin(coin);
		}
	}

	/// <summary>スタンバイUIのメンバー除名モード</summary>
	public void RemoveMemberMode(bool mode)
	{
		if (m_standbyRoomUI != null)
		{
			m_standbyRoomUI.RemoveMemberMode(mode);
		}
	}

	/// <summary>スタンバイUIのルームマスター譲渡モード</summary>
	public void TransferMasterMode(bool mode)
	{
		if (m_standbyRoomUI != null)
		{
			m_standbyRoomUI.TransferMasterMode(mode);
		}
	}

	/// <summary>スタンバイUIに模擬戦のチーム分けが変わったことを通達</summary>
	public void OnChangeMockBattleTeam(playerinformation[] members)
	{
		if (m_standbyRoomUI != null)
		{
			m_standbyRoomUI.OnChangeMockBattleTeam(members);
		}
	}

	#endregion

	/// <summary>バトルUIの再利用キャッシュ</summary>
	private class BtlUICache<T> where T : GriffonBehaviour
	{
		/// <summary>
		/// Pooled components. Entries can be null, and GetNext and Delete skip them.
		/// </summary>
		public List<T> ObjectList { get; private set; }
		public int InitCount { get; private set; }

		private GameObject Prefab { get; set; }
		private string Name { get; set; }
		private Func<GameObject, string, GameObject> CreateFunc { get; set; }
		private Func<T, T, bool> FindNextFunc { get; set; }

		/// <summary>
		/// CreateFunc makes and parents the object. FindNextFunc(current, candidate) returns true
		/// when candidate should replace current as the reuse pick, with current null on the first
		/// call.
		/// </summary>
		public BtlUICache(GameObject prefab, string name, int init_count, Func<GameObject, string, GameObject> create_func, Func<T, T, bool> find_next_func)
		{
			Prefab = prefab;
			Name = name;
			InitCount = init_count;
			ObjectList = new List<T>();
			CreateFunc = create_func;
			FindNextFunc = find_next_func;
		}

		/// <summary>事前生成</summary>
		public IEnumerator Init()
		{
			// Fills slots up to InitCount, creating objects only where the list is short or holds
			// null, and yields one frame after each creation. Example: InitCount 10 with 4 live
			// entries creates 6 objects over 6 frames. Each new object starts inactive, which
			// marks it free for GetNext.
			int count = ObjectList.Count;
			T obj = null;
			for (int i = 0; i < InitCount; ++i)
			{
				if (count <= i)
				{
					obj = Create();
					obj.gameObject.SetActive(false);
					ObjectList.Add(obj);
					yield return null;
				}
				else if (ObjectList[i] == null)
				{
					obj = Create();
					obj.gameObject.SetActive(false);
					ObjectList[i] = obj;
					yield return null;
				}
			}
		}

		/// <summary>生成</summary>
		public T Create()
		{
			T ret = null;
			// Returns null when creation fails or the object lacks T.
			GameObject obj = CreateFunc(Prefab, Name);
			if (obj != null)
			{
				ret = obj.GetComponent<T>();
			}
			return ret;
		}

		/// <summary>破棄処理</summary>
		public void Delete()
		{
			T btl = null;
			for (int i = 0; i < ObjectList.Count; ++i)
			{
				btl = ObjectList[i];
				if (btl == null) { continue; }
				// Each object destroys itself; afterward the list is emptied.
				btl.DeleteThisObject();
			}
			ObjectList.Clear();
		}

		/// <summary>次に使用するオブジェクトを取得する</summary>
		public T GetNext()
		{
			T ret = null;
			int count = ObjectList.Count;
			T work = null;
			for (int i = 0; i < count; ++i)
			{
				work = ObjectList[i];
				if (work == null) { continue; }
				// An inactive object is free and is returned at once.
				if (work.gameObject.activeSelf == false)
				{
					return work;
				}
				// Without a comparer no active object is reused, so the pool grows by one; with
				// one, the last candidate the comparer accepts is reused.
				if (FindNextFunc != null && FindNextFunc(ret, work))
				{
					ret = work;
				}
			}
			if (ret == null)
			{
				// Reached when every entry is active and either there is no comparer or the list
				// holds no usable entry.
				ret = Create();
				ObjectList.Add(ret);
			}
			return ret;
		}
	}
}
