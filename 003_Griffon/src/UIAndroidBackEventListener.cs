/*
 * Routes the Escape key, which Unity reports for the Android back button, to one listener. On key
 * down, each listener picks the registered listener whose target is active in the hierarchy and
 * has the lowest world z. Only that listener acts, and only if a ray from the camera rendering its
 * target reaches the target's collider first. The action sends a message, OnBackEvent by default,
 * to the target. Listeners register in a shared static list in Start on Android or the Windows
 * editor and leave it in OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Griffon;

[AddComponentMenu("Griffon/UI/Other/UIAndroidBackEventListener")]
public class UIAndroidBackEventListener : GriffonBehaviour
{
	[SerializeField] GameObject backEventTarget;
	[SerializeField] string callBackFunction;

	/// <summary>
	/// This list is shared by all instances, and each key press rescans it to choose the top-level
	/// listener.
	/// </summary>
	static private List<UIAndroidBackEventListener> activeBackEventListenerList = new List<UIAndroidBackEventListener>();
	static private UIAndroidBackEventListener toplevelEventListener = null;

	GameObject GetTargetObject()
	{
		// With no target set, the listener's own object is used.
		return backEventTarget == null ? gameObject : backEventTarget;
	}

	void Start()
	{
		if (Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.WindowsEditor) {
			Destroy(this);
			return;
		}

		GameObject target = GetTargetObject();
		if (target.collider == null) {
			Logger.Error("Android Back Button is non attached Collider. : ", target.name);
			Destroy(this);
			return;
		}

		activeBackEventListenerList.Add(this);
	}

	void OnDestroy()
	{
		activeBackEventListenerList.Remove(this);
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape)) {
			UpdateToplevelEventListener();
			// Every listener recomputes the same shared choice, and only the listener equal to it
			// goes on to the raycast check.
			if (this.Equals( toplevelEventListener ) && isClearRaycastFromCamera()) {
				OnBackButtonAction();
				return;
			}
		}
	}

	// 継承してのオーバーライド可能。
	public virtual void OnBackButtonAction()
	{
		GameObject target = GetTargetObject();
		if (target != null) {
			var function = string.IsNullOrEmpty(callBackFunction) ? "OnBackEvent" : callBackFunction;
			target.SendMessage(function);
		}
	}

	void UpdateToplevelEventListener()
	{
		// The smallest z wins: given targets at z 0 and z -10, the one at -10 is chosen. If no
		// target is active, the previous choice is kept.
		float toplevelZPos = float.MaxValue;
		foreach (UIAndroidBackEventListener eventListener in activeBackEventListenerList) {
			// ゲームオブジェクトが壊れてたら何もしない
			if ( eventListener == null )
				continue;

			var target = eventListener.GetTargetObject();
			if (!target.IsActiveInHierarchy())
				continue;
			
			if (toplevelZPos > target.transform.position.z) {
				toplevelEventListener = eventListener;
				toplevelZPos = target.transform.position.z;
			}
		}
	}

	bool isClearRaycastFromCamera()
	{
		GameObject target = GetTargetObject();
		if (target == null || target.collider == null) {
			return false;
		}

		// The first camera whose culling mask includes the target's layer is the one used.
		int layer = (1 << target.gameObject.layer);
		Camera cam = null;
		foreach (Camera c in Camera.allCameras) {
			if ((c.cullingMask & layer) != 0) {	// ターゲットのオブジェクトにヒットしているカメラかを調べる
				cam = c;
				break;
			}
		}

		// 見つからなかったら何もしない
		if (cam == null) {
			return false;
		}

		Vector3 position = cam.WorldToScreenPoint(target.transform.position);
		Ray ray = cam.ScreenPointToRay(position);
		RaycastHit hitInfo;
		// When the ray hits nothing at all, the target counts as reachable.
		if (!Physics.Raycast(ray, out hitInfo)) {
			return true;
		}

		RaycastHit[] hitInfos = Physics.RaycastAll(ray);
		// Unity does not order RaycastAll results, so the hits are sorted nearest first.
		Array.Sort(hitInfos, delegate(RaycastHit rh1, RaycastHit rh2)
		           {
			return rh1.distance.CompareTo(rh2.distance);
		}
		);

		int cullingMask = cam.cullingMask;
		bool isClearRaycast = false;
		// Hits are walked nearest first. Hits on layers the camera doesn't render are skipped,
		// reaching the target's collider means clear, and a hit on an ignored object is passed
		// over. Any other hit blocks the target.
		foreach (RaycastHit hit in hitInfos) {
			if ((cullingMask & (1 << hit.collider.gameObject.layer)) == 0) {
				continue;
			}

			if ( target.collider.Equals(hit.collider) ) {
				isClearRaycast = true;
				break;
			}
			
			if ( !IsIgnoreObject( hit.transform ) ) {
				break;
			}
		}
		
		return isClearRaycast;
	}
	
	// レイキャストで無視するオブジェクトか
	private bool IsIgnoreObject( Transform obj )
	{
		// The object and then each parent in turn are checked, so anything under one of these
		// components, or under an object named BattleUI, is ignored.
		if (obj.GetComponent<UICommonSelectListButton>() != null ||
		    obj.GetComponent<UILineUpItem>() != null ||
		    obj.GetComponent<UIDragPanelContents>() != null ||
		    obj.name == "BattleUI" ) {
			return true;
		}
		
		if (obj.transform.parent != null) {
			return IsIgnoreObject(obj.parent);
		}
		
		return false;
	}
}
