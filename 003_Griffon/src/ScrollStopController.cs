/*
 * Keeps a stopper object's open or closed state in step with its block-manager event rect, and
 * broadcasts the rect through a static event when a transition finishes. Closed means the object
 * is active, and finishing an open deactivates it. With an ActionController, transitions play
 * SHUTTER_CLOSE or SHUTTER_OPEN and Update polls until the action ends. Without one, as before
 * Start has found the BlockManager, they complete immediately.
 */
using UnityEngine;
using System.Collections;

public class ScrollStopController : MonoBehaviour {
	/// <summary>
	/// ABOUT_TO_CLOSE and ABOUT_TO_OPEN are the in-progress modes that Update polls. CLOSED and
	/// OPENED are settled.
	/// </summary>
	public enum MODE {
		CLOSED = 0,
		ABOUT_TO_CLOSE,
		OPENED,
		ABOUT_TO_OPEN,
	}

	/// <summary>
	/// Static, so one subscription hears the transitions of every stopper.
	/// </summary>
	public static event System.Action<Game.Blocks.BlockManager.RectInfo> OnChangeActiveScrollStop;

	ActionController actionCtrl;
	MODE nowMode;

	/// <summary>
	/// Called by the block manager as the stopper is placed: it starts closed while its event
	/// location is active, else open.
	/// </summary>
	public void SetEventLocationInstance(Griffon.mission_protocol.eventlocation el) {
		SetDefaultActive(el.active);
	}

	/// <summary>
	/// Finishes in the target state at once, with no animation. For an inactive start, OnOpenEnd
	/// already deactivates the object before SetActive(false).
	/// </summary>
	public void SetDefaultActive(bool isActive) {
		if(isActive) {
			OnCloseEnd();
		} else {
			OnOpenEnd();
		}
		gameObject.SetActive(isActive);
	}

	IEnumerator Start() {
		while(Game.Manager.ManagerBase<Game.Blocks.BlockManager>.GetInstance() == null) yield return null;
		// Subscription waits until the manager exists. Rect changes before that are not received.
		Game.Manager.ManagerBase<Game.Blocks.BlockManager>.GetInstance().OnChangeEventRect += OnChangeEventRect;
		actionCtrl = gameObject.GetComponent<ActionController>();
		// With no ActionController, actionCtrl stays null and every later transition completes
		// immediately.
		if(actionCtrl != null) actionCtrl.LoadAllActionMotion();
	}

	void OnDestroy() {
		if(Game.Manager.ManagerBase<Game.Blocks.BlockManager>.GetInstance() != null) {
			Game.Manager.ManagerBase<Game.Blocks.BlockManager>.GetInstance().OnChangeEventRect -= OnChangeEventRect;
		}
	}

	void OnChangeEventRect(Game.Blocks.BlockManager.RectInfo info) {
		// Every stopper receives every rect change, so events for other objects are filtered out
		// here.
		if(!gameObject.Equals(info.gameObj)) return;
		if(info.isActive) {
			OnActiveObject();
		} else {
			OnInactiveObject();
		}
	}

	void OnActiveObject() {
		// The object is activated first, so the close action can play on it.
		gameObject.SetActive(true);
		if(actionCtrl == null) {
			OnCloseEnd();
			return;
		}
		actionCtrl.StartAction(ACTION_ID.SHUTTER_CLOSE);
		nowMode = MODE.ABOUT_TO_CLOSE;
	}

	void OnInactiveObject() {
		if(actionCtrl == null) {
			OnOpenEnd();
			return;
		}
		actionCtrl.StartAction(ACTION_ID.SHUTTER_OPEN);
		nowMode = MODE.ABOUT_TO_OPEN;
	}

	void Update() {
		if(actionCtrl == null) return;
		if(nowMode == MODE.ABOUT_TO_OPEN) {
			// The check waits while the object is inactive in the hierarchy, because an action
			// cannot finish playing then.
			if(gameObject.IsActiveInHierarchy() && !actionCtrl.IsNowPlayingAction(ACTION_ID.SHUTTER_OPEN)) {
				OnOpenEnd();
			}
			return;
		}
		if(nowMode == MODE.ABOUT_TO_CLOSE) {
			if(gameObject.IsActiveInHierarchy() && !actionCtrl.IsNowPlayingAction(ACTION_ID.SHUTTER_CLOSE)) {
				OnCloseEnd();
			}
			return;
		}
	}

	void OnOpenEnd() {
		gameObject.SetActive(false);
		nowMode = MODE.OPENED;
		// The broadcast is skipped when there is no listener, no manager, or no rect for this
		// object.
		if(OnChangeActiveScrollStop != null && Game.Manager.ManagerBase<Game.Blocks.BlockManager>.GetInstance() != null) {
			Game.Blocks.BlockManager.RectInfo info = Game.Manager.ManagerBase<Game.Blocks.BlockManager>.GetInstance().FindRectInfoFromGameObject(this.gameObject);
			if(info != null) OnChangeActiveScrollStop(info);
		}
	}

	void OnCloseEnd() {
		nowMode = MODE.CLOSED;
		if(OnChangeActiveScrollStop != null) OnChangeActiveScrollStop(Game.Manager.ManagerBase<Game.Blocks.BlockManager>.GetInstance().FindRectInfoFromGameObject(this.gameObject));
	}
}
