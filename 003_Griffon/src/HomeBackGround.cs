/*
 * Switches the home screen between background spots, each with a background prefab loaded the
 * first time it is shown and kept under its own root object. Awake loads a camera rig, clones it
 * under this object and moves the main camera into it, so the rig's Animation drives the camera.
 * RequestMove stores the wanted spot and restarts ShowSpot, which plays the old spot's out
 * animation, runs its EndFunction and hides it, then shows the new spot, runs its StartFunction
 * and plays its in and idle animations. Static wrappers forward to the registered instance and do
 * nothing, or return false, when there is none. The MyRoom spot rebuilds the player character when
 * inventory, job or avatar events mark it stale.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.NewResources;
using Griffon.Models;
using Solleren.Griffon.Network;

public class HomeBackGround : MonoInstance<HomeBackGround>
{

	public enum Spot
	{
		None,
		MyRoom,
		Shop,
		EventScene,
	}
	/// <summary>
	/// Out while leaving a spot, In while entering, Idle otherwise; IsSpotMoving reads it.
	/// </summary>
	private enum SpotAnimationState
	{
		In,
		Idle,
		Out,
	}

	[SerializeField]
	private Camera mainCamera;
	[SerializeField]
	private GameObject backGroundParent;

	private Animation animTarget;
	private SpotInfo nowSpot;
	private SpotInfo requestSpot;
	private SpotInfo shownSpot;


	private SpotAnimationState spotState = SpotAnimationState.Idle;

	public GameObject BackGroundParent{ get{ return this.backGroundParent;}}

	private SortedList<Spot,SpotInfo> BackGroundList { get;	set;}

	private bool IsRootHide{ get;set;}

	ResourcesManager.LoadNotification loadNotificationForCamera = new ResourcesManager.LoadNotification();
	
	private void Awake()
	{
		BackGroundList = new SortedList<Spot, SpotInfo>();
		SetInstance(this);


		// The camera keeps its local position and rotation when reparented, so it stays where it
		// was relative to its parent while following the rig; animTarget stays null until this
		// runs, which ShowSpot waits for.
		loadNotificationForCamera.OnResult = (obj) =>
		{
			GameObject orgObj = obj as GameObject;
			if( orgObj != null )
			{
				GameObject cloneObj = (GameObject)Instantiate(orgObj);
				if( cloneObj != null )
				{
					cloneObj.transform.parent = transform;
					cloneObj.transform.localPosition = orgObj.transform.localPosition;
					cloneObj.transform.localRotation = orgObj.transform.localRotation;


					if(mainCamera != null)
					{
						Vector3 position = mainCamera.transform.localPosition;
						Quaternion rotation = mainCamera.transform.localRotation;
						mainCamera.gameObject.transform.parent					= cloneObj.transform;
						mainCamera.gameObject.transform.localPosition			= position;
						mainCamera.gameObject.transform.localRotation			= rotation;
					}

					this.animTarget = cloneObj.GetComponent<Animation>();
				}
			}
		};

		ResourcesManager.GetInstance().DataLoad(ResourceID.HomeBackGroundCamera,loadNotificationForCamera);
	}


	private void Start()
	{
		// Registers a trigger whose result requests a move to MyRoom.
		EventTriggerExtensions.Event_Scene_HomeEnterSpot(new EventTrigger(){OnResult = () => RequestMove(Spot.MyRoom)});
	}

	private void Update()
	{

	}

	void OnDestroy()
	{
		loadNotificationForCamera.OnResult = null;
		// Each spot unsubscribes its own callbacks before the cache is emptied and the instance
		// unregistered.
		foreach(KeyValuePair<Spot,SpotInfo> data in BackGroundList)
		{
			data.Value.OnDestroy();
		}
		BackGroundList.Clear();
		RemoveInstance();
	}


	/// <summary>
	/// Ends at once with no rig; otherwise polls each frame until the animation's onFinished
	/// callback sets the flag.
	/// </summary>
	IEnumerator PlayAnimationAndWait(string name)
	{
		if(this.animTarget == null)
		{
			yield break;
		}

		bool finish = false;
		var aa = ActiveAnimation.Play(this.animTarget, name, AnimationOrTween.Direction.Forward);
		aa.onFinished = (anim) => finish = true;	

		while (!finish)
		{
			yield return null;
		}
	}
	void PlayAnimation(string name)
	{
		ActiveAnimation.Play(this.animTarget, name, AnimationOrTween.Direction.Forward);	
	}
	/// <summary>
	/// Because RequestMove stops and restarts this coroutine, it must cope with being cut off: if a
	/// move MyRoom to Shop is interrupted during MyRoom's out animation by a request for
	/// EventScene, spotState is already Out and shownSpot is still MyRoom, so the out animation is
	/// skipped, MyRoom is ended and hidden, and EventScene is shown.
	/// </summary>
	IEnumerator ShowSpot()
	{
		while(this.animTarget == null)
		{
			yield return null;
		}

		SpotInfo prev = shownSpot;
		// Clearing requestSpot lets RequestMove's duplicate check accept a new request for any
		// spot.
		nowSpot = requestSpot;
		requestSpot = null;

		//out
		if(spotState != SpotAnimationState.Out)
		{
			spotState = SpotAnimationState.Out;
			if(prev != null)
			{
				yield return StartCoroutine( this.PlayAnimationAndWait(prev.GetOutAnimName()) );
			}
		}

		if(prev != null)
		{
			yield return StartCoroutine( prev.EndFunction() );
			prev.HideBackGround(true);
		}


		nowSpot.HideBackGround(false);
		// shownSpot changes only after the old spot is hidden, so an interruption before this
		// point still ends the old spot.
		shownSpot = nowSpot;


		//in
		yield return StartCoroutine( this.nowSpot.ShowBackGround() );
		yield return StartCoroutine( this.nowSpot.StartFunction() );
		spotState = SpotAnimationState.In;
		yield return StartCoroutine( this.PlayAnimationAndWait(nowSpot.GetInAnimName()) );

		PlayAnimation(nowSpot.GetIdleAnimName());
		spotState = SpotAnimationState.Idle;

		yield break;
	}
		
	/// <summary>
	/// Creates each spot's info once and caches it; the constructor parents a root under
	/// BackGroundParent. Targets outside the switch, such as None, get a plain SpotInfo.
	/// </summary>
	private SpotInfo GetSpotInfo(Spot to)
	{
		SpotInfo getInfo = null;
		if(BackGroundList.TryGetValue(to,out getInfo) == false)
		{
			switch(to)
			{
			case Spot.MyRoom: 		getInfo = new MyRoomSpotInfo();		break;
			case Spot.Shop:			getInfo = new ShopSpotInfo();		break;
			case Spot.EventScene:	getInfo = new EventSceneSpotInfo();	break;
			default:				getInfo = new SpotInfo(to);			break;
			}

			BackGroundList.Add(to,getInfo);
		}

		return getInfo;
	}


	/// <summary>
	/// nowSpot is set as soon as ShowSpot starts a transition, so this reports the destination
	/// before the animations finish, and null before the first move.
	/// </summary>
	public Spot? GetShowSpot()
	{
		if(nowSpot != null)
		{
			return this.nowSpot.Target;
		}
		return null;
	}
	#region Interface func

	/// <summary>
	/// A request for the current spot runs its SameSpotMoveRequest instead of a transition, and a
	/// repeat of the pending request is ignored; nowSpot is only set once the camera rig exists, so
	/// until then the pending check is what filters repeats.
	/// </summary>
	public void RequestMove(Spot to)
	{
		if(nowSpot != null && nowSpot.Target == to)
		{
			StartCoroutine(nowSpot.SameSpotMoveRequest());
			return;
		}

		if(requestSpot != null && requestSpot.Target == to)
		{
			return;
		}
		requestSpot = GetSpotInfo(to);

		base.StopCoroutine("ShowSpot");
		base.StartCoroutine("ShowSpot");
	}
	public void ModelUpdate()
	{
		if(this.nowSpot != null)
		{
			StartCoroutine(nowSpot.OnModelUpdate());
		}
	}
	/// <summary>
	/// IsRootHide starts false, so Hide(false) before any Hide(true) does nothing.
	/// </summary>
	public void HideBackGround(bool isHide)
	{
		if(IsRootHide == isHide)
		{
			return;
		}

		this.BackGroundParent.SetActive(!isHide);
		IsRootHide = isHide;
	}
	/// <summary>
	/// Reports Idle, not moving, while ShowSpot is still waiting for the camera rig, because the
	/// state changes only after that wait.
	/// </summary>
	public bool IsSpotMoving()
	{
		return this.spotState != SpotAnimationState.Idle;
	}
	#endregion

	#region Static interface	

	public static void RequestModelUpdate()
	{
		if(MonoInstance<HomeBackGround>.GetInstance() == null)
		{
			return;
		}
		MonoInstance<HomeBackGround>.GetInstance().ModelUpdate();
	}
	public static void MoveSpot(Spot to)
	{
		if(MonoInstance<HomeBackGround>.GetInstance() == null)
		{
			return;
		}
		MonoInstance<HomeBackGround>.GetInstance().RequestMove(to);
	}
	public static void Hide(bool isHide)
	{
		if(MonoInstance<HomeBackGround>.GetInstance() == null)
		{
			return;
		}
		MonoInstance<HomeBackGround>.GetInstance().HideBackGround(isHide);
	}

	public static bool IsMoving()
	{
		if(MonoInstance<HomeBackGround>.GetInstance() == null)
		{
			return false;
		}
		return MonoInstance<HomeBackGround>.GetInstance().IsSpotMoving();
	}

	#endregion



	#region CLASS

	/// <summary>
	/// Holds one spot's root object, background and animation names; the virtual coroutines are
	/// hooks ShowSpot and RequestMove run, and do nothing here.
	/// </summary>
	private class SpotInfo
	{
		public Spot Target{ get ; private set;}
		private ResourcesManager.LoadNotification BgLoadNotification { get; set;}
		public GameObject BackGroundObject{ get; private set;}

		public SpotInfo(Spot target)
		{
			Target = target;
			BgLoadNotification = new ResourcesManager.LoadNotification();
			SpotRoot = new GameObject();
			SpotRoot.transform.parent = MonoInstance<HomeBackGround>.GetInstance().BackGroundParent.transform;
			SpotRoot.transform.localPosition = Vector3.zero;
			SpotRoot.name = this.Target.ToString();
		}

		/// <summary>
		/// Spot.Shop gives "Shop_in", "Shop_idle" and "Shop_out".
		/// </summary>
		public string GetInAnimName()
		{
			return Target.ToString() + "_in";
		}

		public string GetIdleAnimName()
		{
			return Target.ToString() + "_idle";
		}

		public string GetOutAnimName()
		{
			return Target.ToString() + "_out";
		}
		public bool IsHide{ get; private set;}

		protected GameObject SpotRoot{ get; set;}
			
		/// <summary>
		/// A non-null OnResult marks a load already requested, so calls made while loading only
		/// wait; the loop yields each frame until the callback has instantiated the background.
		/// </summary>
		public IEnumerator ShowBackGround()
		{
			if(this.BackGroundObject == null && this.BgLoadNotification.OnResult == null)
			{
				this.BgLoadNotification.OnResult = (obj) =>
				{
					GameObject orgObj = obj as GameObject;
					if( orgObj != null )
					{
						this.BackGroundObject = (GameObject)GameObject.Instantiate(orgObj);
						if( this.BackGroundObject != null )
						{
							this.BackGroundObject.transform.parent = this.SpotRoot.transform;
							this.BackGroundObject.transform.localPosition = orgObj.transform.localPosition;
							this.BackGroundObject.transform.localRotation = orgObj.transform.localRotation;
						}
					}
				};
				// Targets outside the switch, such as None, fall back to the MyRoom background.
				ResourceID id = ResourceID.HomeBackGroundMyRoom;

				switch(this.Target)
				{
				case Spot.MyRoom: 		id = ResourceID.HomeBackGroundMyRoom;  		break;
				case Spot.Shop: 		id = ResourceID.HomeBackGroundShop;  		break;
				case Spot.EventScene: 	id = ResourceID.HomeBackGroundEventScene;	break;
				}
				ResourcesManager.GetInstance().DataLoad(id,BgLoadNotification);
			}
			while(this.BackGroundObject == null)
			{
				yield return null;
			}
			BackGroundObject.SetActive(true);
		}
		protected bool IsPlaying()
		{
			return this.SpotRoot.activeSelf;
		}

		public virtual void OnDestroy()
		{
			BgLoadNotification.OnResult = null;
		}
		public virtual void HideBackGround(bool hide)
		{
			this.SpotRoot.SetActive(!hide);
			IsHide = hide;
		}

		public virtual IEnumerator StartFunction()
		{
			yield break;
		}
		public virtual IEnumerator EndFunction()
		{
			yield break;
		}
		public virtual IEnumerator SameSpotMoveRequest()
		{
			yield break;
		}

		public virtual IEnumerator OnModelUpdate()
		{
			yield break;
		}
	}

	/// <summary>
	/// Every subscribed event, whichever of the three overloads matches its signature, only sets
	/// isRemakeRequest; the model is rebuilt later when StartFunction or ModelUpdate runs.
	/// </summary>
	private class MyRoomSpotInfo : SpotInfo
	{
		public MyRoomSpotInfo():base(Spot.MyRoom)
		{
			var model = ItemInventoryModel.Get();
			model.NotifyEquippedItem += OnUpdateAvatar;
			model.NotifyRemovedItem += OnUpdateAvatar;
			model.NotifyEquippedCostumeItem += OnUpdateAvatar;
			model.NotifyRemovedCostumeItem += OnUpdateAvatar;
			model.NotifyEquippedRecommendedItems += OnUpdateAvatar;
			model.NotifyMultiEquippedItems += OnUpdateAvatar;
			model.NotifyToggleEquipment += OnUpdateAvatar;

			var userModel = UserInfoModel.Get();
			userModel.OnJobChange += OnUpdateAvatar;
			userModel.OnJobSwitch += OnUpdateAvatar;

			AvatarItemModel.Get().OnUpdateAvatar += OnUpdateAvatar;
		}
		public override void OnDestroy()
		{
			var model = ItemInventoryModel.Get();
			model.NotifyEquippedItem -= OnUpdateAvatar;
			model.NotifyRemovedItem -= OnUpdateAvatar;
			model.NotifyEquippedCostumeItem -= OnUpdateAvatar;
			model.NotifyRemovedCostumeItem -= OnUpdateAvatar;
			model.NotifyEquippedRecommendedItems -= OnUpdateAvatar;
			model.NotifyToggleEquipment -= OnUpdateAvatar;
			model.NotifyMultiEquippedItems -= OnUpdateAvatar;

			var userModel = UserInfoModel.Get();
			userModel.OnJobChange -= OnUpdateAvatar;
			userModel.OnJobSwitch -= OnUpdateAvatar;

			AvatarItemModel.Get().OnUpdateAvatar -= OnUpdateAvatar;

			DeleteModel();
			base.OnDestroy();
		}
		private void OnUpdateAvatar(Solleren.Griffon.Network.EQUIPPED_POSITION pos, PossessionItemInfo info)
		{
			this.isRemakeRequest = true;
		}
		private void OnUpdateAvatar(Solleren.Griffon.Network.EQUIPPED_POSITION pos)
		{
			this.isRemakeRequest = true;
		}
		private void OnUpdateAvatar()
		{
			this.isRemakeRequest = true;
		}



		/// <summary>
		/// Polls every 0.2 seconds until the inventory has had its first update, then drops a stale
		/// model and builds one if none exists and no load is running. The builder is stepped by
		/// hand, one MoveNext per frame, so values it yields are not passed to Unity.
		/// </summary>
		public override IEnumerator StartFunction()
		{
			var item_model = ItemInventoryModel.Get();

			while (!item_model.IsUpdatedOfFirst)
			{
				yield return new WaitForSeconds (0.2f);
			}

			if(isRemakeRequest)
			{
				DeleteModel();
			}

			if(viewModel == null && isModelLoadingNow == false)
			{
				var waitLoading = this.CreateSelf();
				while(waitLoading.MoveNext())
				{
					yield return null;
				}
			}
		}
		/// <summary>
		/// Not an iterator itself, so the loading flag and character data are set when it is
		/// called; the returned enumerator builds the model under the background's CharaRoot child,
		/// or SpotRoot when that is missing, and the callback stores it and clears the flag.
		/// </summary>
		IEnumerator CreateSelf()
		{
			isModelLoadingNow = true;
			
			Transform t = null;
			GameObject selfParent = null;

			if(this.BackGroundObject != null)
			{
				t = this.BackGroundObject.transform.FindChild("CharaRoot");
			}

			if(t != null)
			{
				selfParent = t.gameObject;
			}
			else
			{
				selfParent = this.SpotRoot;
			}

			viewData.SetCharacterInfo(UserInfoModel.Get().GetSelectedCharacter());

			var preview = new PreviewPlayerCharacter(viewData);

			var charaId = (uint) UserInfoModel.Get().GetSelectedCharacter().Id;
			
			// プレイヤーキャラモデル生成
			return preview.MakePlayerCharacter(charaId, (model, motionCtrl) =>
			                                   {
				// レイヤー設定
				Griffon.Utility.LinkObjectAndLayer(selfParent, model);
				
				
				this.viewModel = model;

				this.isModelLoadingNow = false;
			});
		}

		public override IEnumerator EndFunction()
		{
			yield break;
		}
		public override IEnumerator SameSpotMoveRequest()
		{
			var waitUpdate = ModelUpdate();
			while(waitUpdate.MoveNext())
			{
				yield return null;
			}
			yield break;
		}


		public override IEnumerator OnModelUpdate()
		{
			var waitUpdate = ModelUpdate();
			while(waitUpdate.MoveNext())
			{
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Rebuilds only when a remake was requested and no load is running; otherwise it ends at
		/// once.
		/// </summary>
		IEnumerator ModelUpdate()
		{
			if(!isModelLoadingNow)
			{
				if(isRemakeRequest)
				{
					DeleteModel();
					var waitLoading = this.CreateSelf();
					while(waitLoading.MoveNext())
					{
						yield return null;
					}
				}
			}
			yield break;
		}
		/// <summary>
		/// Resets both flags so the next StartFunction or ModelUpdate can build a fresh model.
		/// </summary>
		void DeleteModel()
		{
			GameObject.Destroy(viewModel);
			viewModel = null;
			this.isModelLoadingNow = false;
			this.isRemakeRequest = false;
		}

		GameObject viewModel;
		bool isModelLoadingNow;
		private bool isRemakeRequest;
		PreviewModelData viewData = new PreviewModelData();
	}

	/// <summary>
	/// Uses only the base background handling; its hooks do nothing.
	/// </summary>
	private class ShopSpotInfo : SpotInfo
	{
		
		public ShopSpotInfo() : base(Spot.Shop)
		{
			
		}

		public override IEnumerator StartFunction()
		{
			yield break;
		}


		public override IEnumerator EndFunction()
		{
			yield break;
		}
	}


	/// <summary>
	/// Same as the shop spot: background handling only, with no-op hooks.
	/// </summary>
	private class EventSceneSpotInfo : SpotInfo
	{
		
		public EventSceneSpotInfo() : base(Spot.EventScene)
		{
			
		}

		public override IEnumerator StartFunction()
		{
			yield break;
		}


		public override IEnumerator EndFunction()
		{
			yield break;
		}
	}

	#endregion
}
