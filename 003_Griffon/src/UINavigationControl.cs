/*
 * Shows a navigation marker on this object while a matching request is registered. Requests live
 * in the static RequestList, with one stack per distinct request that holds that request's owners.
 * AddNavigation, RemoveNavigation and RemoveOwner edit the list, and they raise the static events
 * only when a stack is created or loses its last owner. Each control subscribes in Awake, answers
 * IsShowThisRequest or IsHideThisRequest on every event, and scans the list in Start for requests
 * added before it existed. ShowNavigation loads the marker prefab through ResourcesManager and
 * instantiates it as a child.
 */
using Game.NewResources;
using GriffonData;
using System;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("Griffon/UI/Other/UINavigationControl")]
public class UINavigationControl : GriffonBehaviour
{
	[SerializeField]
	private NavigationEventID navigationEventID;

	/// <summary>
	/// Local offset of the marker instance. The gizmo adds it to the frame and arrow positions.
	/// </summary>
	public Vector3 basePosition = new Vector3(0f, 0f, -1f);

	public Vector3 arrowPosition = Vector3.zero;

	public Vector3 arrowRotation = Vector3.zero;

	public Vector3 framePosition = Vector3.zero;

	public Vector3 frameScale = new Vector3(100f, 100f, 1f);

	private UINavigation navigationUI;

	protected bool isShow;

	/// <summary>
	/// Reused for every load. OnDestroy clears its callback.
	/// </summary>
	private ResourcesManager.LoadNotification loadNotification = new ResourcesManager.LoadNotification();

	/// <summary>
	/// Shared by all controls. A stack leaves the list once its owner list is empty.
	/// </summary>
	public static List<UINavigationRequestStack> RequestList = new List<UINavigationRequestStack>();

	public NavigationEventID NavigationEventID
	{
		get
		{
			return navigationEventID;
		}
		set
		{
			navigationEventID = value;
			// Keeps an already loaded marker in step with the new ID.
			if (navigationUI != null)
			{
				navigationUI.m_navigationEventID = value;
			}
		}
	}

	public static event Action<UINavigationRequest> AddRequestAction;

	public static event Action<UINavigationRequest> RemoveRequestAction;

	public static void AddNavigation(UINavigationRequest request, UINavigationRequestOwner owner)
	{
		// A null owner becomes a new dummy. Each dummy is a separate object, so the reference
		// check below adds one per null-owner call, but removal with a null owner drops all
		// dummies together.
		if (owner == null)
		{
			owner = new UINavigationRequestOwnerDummy();
		}
		UINavigationRequestStack requestStack = RequestList.Find((UINavigationRequestStack obj) => obj.request.IsSameRequest(request));
		if (requestStack == null)
		{
			requestStack = new UINavigationRequestStack();
			requestStack.request = request;
			requestStack.ownerList.Add(owner);
			RequestList.Add(requestStack);
		}
		else
		{
			if (!requestStack.ownerList.Exists((UINavigationRequestOwner obj) => obj == owner))
			{
				requestStack.ownerList.Add(owner);
			}
			// An equivalent request is already registered and controls were notified then, so only
			// the owner is recorded.
			return;
		}
		if (UINavigationControl.AddRequestAction != null)
		{
			UINavigationControl.AddRequestAction(request);
		}
	}

	public static void RemoveNavigation(NavigationEventID event_id, UINavigationRequestOwner owner)
	{
		if (owner == null)
		{
			owner = new UINavigationRequestOwnerDummy();
		}
		// Matches by event ID alone, so the owner leaves every request of that event, whatever its
		// item or quest key.
		List<UINavigationRequestStack> stacks = RequestList.FindAll((UINavigationRequestStack obj) => obj.request.navigationEventID == event_id);
		RemoveOwner(owner, stacks);
	}

	public static void RemoveOwner(UINavigationRequestOwner owner, List<UINavigationRequestStack> stacks)
	{
		foreach (UINavigationRequestStack stack in stacks)
		{
			stack.ownerList.RemoveAll((UINavigationRequestOwner obj) => obj.IsSameOwner(owner));
			// Fires once for each stack left without owners, before the removal below drops those
			// stacks.
			if (stack.ownerList.Count == 0 && UINavigationControl.RemoveRequestAction != null)
			{
				UINavigationControl.RemoveRequestAction(stack.request);
			}
		}
		RequestList.RemoveAll((UINavigationRequestStack obj) => obj.ownerList.Count == 0);
	}

	private void Awake()
	{
		// The static events keep this instance referenced until OnDestroy unsubscribes.
		UINavigationControl.AddRequestAction += AddRequest;
		UINavigationControl.RemoveRequestAction += RemoveRequest;
	}

	private void AddRequest(UINavigationRequest request)
	{
		if (IsShowThisRequest(request))
		{
			ShowNavigation(show: true);
		}
	}

	protected virtual bool IsShowThisRequest(UINavigationRequest request)
	{
		return request.navigationEventID == navigationEventID;
	}

	private void RemoveRequest(UINavigationRequest request)
	{
		if (IsHideThisRequest(request))
		{
			ShowNavigation(show: false);
		}
	}

	protected virtual bool IsHideThisRequest(UINavigationRequest request)
	{
		return request.navigationEventID == navigationEventID;
	}

	private void Start()
	{
		// Requests registered before this control existed raised their events earlier, so the list
		// is scanned here. If nothing matches, any existing marker is removed.
		bool found = false;
		foreach (UINavigationRequestStack requestStack in RequestList)
		{
			UINavigationRequest request = requestStack.request;
			if (IsShowThisRequest(request))
			{
				found = true;
				break;
			}
		}
		ShowNavigation(found);
	}

	protected void ShowNavigation(bool show)
	{
		// Set before loading so the load callback sees the latest state.
		isShow = show;
		if (show)
		{
			if (navigationUI == null)
			{
				loadNotification.OnResult = delegate(object obj)
				{
					// If the control was hidden before the load result arrived, nothing is
					// created.
					if (!isShow)
					{
						return;
					}
					GameObject prefab = obj as GameObject;
					GameObject instance = UnityEngine.Object.Instantiate(prefab) as GameObject;
					// Setting the parent keeps world values, so the prefab's local rotation and
					// scale are copied afterwards and basePosition is applied.
					instance.transform.parent = this.transform;
					instance.transform.localRotation = prefab.transform.localRotation;
					instance.transform.localScale = prefab.transform.localScale;
					instance.transform.localPosition = basePosition;
					instance.name = prefab.name;
					navigationUI = instance.GetComponent<UINavigation>();
					navigationUI.m_navigationEventID = navigationEventID;
					navigationUI.SetFrame(framePosition, frameScale);
					navigationUI.SetArrow(arrowPosition, arrowRotation);
					UIUtility.SetLayer(instance, this.gameObject.layer);
					navigationUI.Show(show);
					navigationUI.gameObject.SetActive(show);
				};
				SingletonClass<ResourcesManager>.GetInstance().DataLoad(ResourceID.UINavigation, loadNotification);
			}
			else
			{
				navigationUI.Show(show);
				navigationUI.gameObject.SetActive(show);
			}
		}
		else if (navigationUI != null)
		{
			// Hiding disposes of the instance through DeleteThisObject and drops the reference, so
			// the next show loads the prefab again.
			navigationUI.DeleteThisObject();
			navigationUI = null;
		}
		isShow = show;
	}

	private void OnDestroy()
	{
		// Clearing the callback stops a pending load from acting on this destroyed control.
		loadNotification.OnResult = null;
		UINavigationControl.AddRequestAction -= AddRequest;
		UINavigationControl.RemoveRequestAction -= RemoveRequest;
	}

	public void OnDrawGizmos()
	{
		if (base.gameObject.IsActiveInHierarchy())
		{
			Vector3 position = transform.position;
			Matrix4x4 localToWorldMatrix = base.gameObject.transform.localToWorldMatrix;
			// The diagonal entries serve as the X and Y scale. For example, framePosition.x 10,
			// basePosition.x 0 and m00 2 place the frame box 20 units right of the object.
			float scaleX = localToWorldMatrix.m00;
			float scaleY = localToWorldMatrix.m11;
			Gizmos.color = Color.magenta;
			Vector3[] positions = new Vector3[2]
			{
				framePosition,
				arrowPosition
			};
			// The arrow box is a fixed 30 by 30 before scaling. The Z size is zeroed, so both
			// boxes are flat.
			Vector3[] sizes = new Vector3[2]
			{
				frameScale,
				new Vector3(30f, 30f, 0f)
			};
			for (int i = 0; i < 2; i++)
			{
				Vector3 center = position;
				center.x += (positions[i].x + basePosition.x) * scaleX;
				center.y += (positions[i].y + basePosition.y) * scaleY;
				Vector3 size = sizes[i];
				size.x *= scaleX;
				size.y *= scaleY;
				size.z *= 0f;
				Gizmos.DrawWireCube(center, size);
			}
		}
	}
}
