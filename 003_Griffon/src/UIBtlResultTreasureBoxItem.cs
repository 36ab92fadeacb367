/*
 * Shows one treasure-box slot of the result screen and runs its reveal. Setup binds a result item,
 * or null for an empty slot, and records its box rarity. PlayAndWaitOpenAnim shows the closed box
 * and waits on the base open animation, and StartRendition swaps to the open sprite and then shows
 * the item icon. Boxes above Normal rarity play an open-box effect and a rare-item window unless a
 * skip was requested; others show the item after a short pause. The owning root polls
 * IsRenditionDone to move on to the next slot.
 */
using UnityEngine;
using System.Collections;

public class UIBtlResultTreasureBoxItem : UIBtlResultItem
{
	[SerializeField]
	private UIBtlResultRareItemInfo RareItemInformation = null;

	[SerializeField]
	private int openBoxEffectID = 0;

	[SerializeField]
	private UISprite BoxIconSprite = null;

	[SerializeField]
	private string NormalCloseSpriteName = "";

	[SerializeField]
	private string NormalOpenSpriteName = "";

	[SerializeField]
	private string SilverCloseSpriteName = "";

	[SerializeField]
	private string SilverOpenSpriteName = "";

	[SerializeField]
	private string GoldCloseSpriteName = "";

	[SerializeField]
	private string GoldOpenSpriteName = "";

	[SerializeField]
	private string RainbowCloseSpriteName = "";

	[SerializeField]
	private string RainbowOpenSpriteName = "";

	[SerializeField]
	private string DragonCloseSpriteName = "";

	[SerializeField]
	private string DragonOpenSpriteName = "";

	[SerializeField]
	private string EvolutionCloseSpriteName = "";

	[SerializeField]
	private string EvolutionOpenSpriteName = "";

	private Griffon.Models.ResultBaseModel.ResultItem.TreasureBoxRarity rarity;
	/// <summary>
	/// Set by RequestSkip or by a tap during the rare effect. In this class it is cleared only when
	/// a rare rendition starts, and while it is set StartRendition takes the normal path.
	/// </summary>
	private bool isRequestSkip = false;

	private EffectRootController effectRoot;
	private EffectOwner effectOwner = new EffectOwner();

	/// <summary>
	/// Becomes true when the item icon is shown, or at once for an empty slot.
	/// </summary>
	public bool IsRenditionDone { get; private set; }

	private void Awake()
	{
		effectRoot = EffectRootController.FindEffectRoot();
	}

	private void OnDestroy()
	{
		effectOwner.Dispose();
	}

	/// <summary>
	/// A UIPanel is added once, the first time a real item is bound. For a null item the method
	/// returns before rarity is read, so rarity keeps its previous value.
	/// </summary>
	public override void Setup(Griffon.Models.ResultBaseModel.ResultItem treasureItem)
	{
		if (treasureItem != null && panel == null)
		{
			panel = gameObject.AddComponent<UIPanel>();
		}

		base.Setup(treasureItem);
		SetIconActivate(false);

		resultItem = treasureItem;
		if(treasureItem == null){
			return;
		}

		rarity = resultItem.Rarity;

		isRequestForceQuit = false;
	}

	/// <summary>
	/// Empty slots are hidden; filled ones show the closed box sprite for their rarity before the
	/// base open animation runs.
	/// </summary>
	public override IEnumerator PlayAndWaitOpenAnim()
	{
		if (resultItem == null)
		{
			gameObject.SetActive(false);
		}
		else
		{
			gameObject.SetActive(true);
			SetIconActivate(false);
			BoxIconSprite.cachedGameObject.SetActive(true);
			SwitchCloseBoxSprite(true);

			yield return StartCoroutine(WaitOpenAnim()); 
		}
	}

	/// <summary>
	/// A null item completes at once, a rarity above Normal without a skip request runs
	/// UIRareRendition, and anything else runs UINormalRendition.
	/// </summary>
	public void StartRendition()
	{
		IsRenditionDone = false;
		if (resultItem == null)
		{
			IsRenditionDone = true;
		}
		else if (Griffon.Models.ResultBaseModel.ResultItem.TreasureBoxRarity.Normal < rarity && !isRequestSkip)
		{
			StartCoroutine(UIRareRendition());
		}
		else
		{
			StartCoroutine(UINormalRendition());
		}
	}

	/// <summary>
	/// Opens the box, waits 0.2 seconds, shows the item and reports done, then idles another 0.1
	/// seconds that the root does not wait for. A force-quit request cuts either wait short.
	/// </summary>
	private IEnumerator UINormalRendition()
	{
		float waitTime = 0.0f;

		SwitchCloseBoxSprite(false);
		waitTime = 0.2f;

		while (isRequestForceQuit == false && 0.0f < waitTime)
		{ 
			// オクラ中強制オープンに対してお休み
			waitTime -= Time.deltaTime;
			yield return null;
		}

		ShowItemIcon();	IsRenditionDone = true;
		waitTime = 0.1f;

		while (isRequestForceQuit == false && 0.0f < waitTime)
		{ 
			// オクラ中強制オープンに対してお休み
			waitTime -= Time.deltaTime;
			yield return null;
		}

		yield break;
	}

	/// <summary>
	/// Opens the box, waits a frame, then plays the open effect until it ends, a tap arrives or a
	/// force quit is requested. The item icon and the rare-item window follow, with the window told
	/// whether the effect was skipped, and the slot reports done only after that window closes.
	/// </summary>
	private IEnumerator UIRareRendition()
	{
		IsRenditionDone = false;
		isRequestSkip = false;

		SwitchCloseBoxSprite(false);
		yield return null;

		EffectController effectCtrl = null;
		bool result = false;
		// エフェクト準備が終わるまで待機
		PlayEffectForPrefab(openBoxEffectID, (obj) => { effectCtrl = obj; result = true; });
		// When effectID is 0, PlayEffectForPrefab reports null right away, and the effect wait
		// below is then skipped.
		while (result == false)
		{
			yield return null;
		}

		// Taps are accepted only while the effect plays and the handler is removed right after, so
		// a tap here sets isRequestSkip for this slot alone.
		UIBtlResultTouch.HiddenEnableResultSkip(CallbackTouch);
		while (effectCtrl != null && effectCtrl.isPlaying() && isRequestSkip == false && isRequestForceQuit == false)
		{ 
			// オクラ中強制オープンに対してお休み
			yield return null;
		}
		// The effect is created with self-destruct off in PlayEffectForPrefab, so it has to be
		// deleted here.
		if (effectCtrl != null) effectCtrl.RequestDelete();
		UIBtlResultTouch.DisableResultSkip(CallbackTouch);

		ShowItemIcon();
		RareItemInformation.Setup(resultItem, isRequestSkip);
		RareItemInformation.Open();
		while (RareItemInformation.IsOpen() == true)
		{
			yield return 0;
		}
		IsRenditionDone = true;

		yield break;
	}

	/// <summary>
	/// Hands OnResult the loaded controller, or null when effectID is zero (after logging an error)
	/// or when loading gave none. A loaded effect is kept alive and placed at this slot's origin as
	/// its child.
	/// </summary>
	private void PlayEffectForPrefab(int effectID, System.Action<EffectController> OnResult)
	{
		if (effectID == 0)
		{
			Logger.Error(string.Format("{0} : effectID is zero", name));
			OnResult.Invoke(null);
			return;
		}

		EffectLoadNotification notify = new EffectLoadNotification(effectOwner);

		System.Action<EffectController> OnLoaded =
			(EffectController effectCtrl) =>
			{
				if (effectCtrl != null)
				{
					effectCtrl.isSelfDestruct = false;

					// 他の宝箱エフェクトとタイミングで描画順序が変わるため
					effectCtrl.transform.parent = this.gameObject.transform;
					effectCtrl.transform.localPosition = Vector3.zero;
				}

				OnResult(effectCtrl);
			};

		notify.OnResultController = OnLoaded;
		effectRoot.CreateEffectToController(effectID, false, Vector3.zero, notify);
	}

	private void CallbackTouch()
	{
		RequestSkip();
	}

	/// <summary>
	/// Sets the open or closed sprite for the current rarity and resizes the sprite to its pixel
	/// size; a rarity with no case leaves the sprite name as it was.
	/// </summary>
	private void SwitchCloseBoxSprite(bool isClose)
	{
		switch (rarity)
		{
		case Griffon.Models.ResultBaseModel.ResultItem.TreasureBoxRarity.Normal:
			if (isClose)
			{
				BoxIconSprite.spriteName = NormalCloseSpriteName;
			}
			else
			{
				BoxIconSprite.spriteName = NormalOpenSpriteName;
			}
			break;
		case Griffon.Models.ResultBaseModel.ResultItem.TreasureBoxRarity.Silver:
			if (isClose)
			{
				BoxIconSprite.spriteName = SilverCloseSpriteName;
			}
			else
			{
				BoxIconSprite.spriteName = SilverOpenSpriteName;
			}
			break;
		case Griffon.Models.ResultBaseModel.ResultItem.TreasureBoxRarity.Gold:
			if (isClose)
			{
				BoxIconSprite.spriteName = GoldCloseSpriteName;
			}
			else
			{
				BoxIconSprite.spriteName = GoldOpenSpriteName;
			}
			break;
		case Griffon.Models.ResultBaseModel.ResultItem.TreasureBoxRarity.Rainbow:
			if (isClose)
			{
				BoxIconSprite.spriteName = RainbowCloseSpriteName;
			}
			else
			{
				BoxIconSprite.spriteName = RainbowOpenSpriteName;
			}
			break;
		case Griffon.Models.ResultBaseModel.ResultItem.TreasureBoxRarity.Doragon:
			if (isClose)
			{
				BoxIconSprite.spriteName = DragonCloseSpriteName;
			}
			else
			{
				BoxIconSprite.spriteName = DragonOpenSpriteName;
			}
			break;
		case Griffon.Models.ResultBaseModel.ResultItem.TreasureBoxRarity.Evolution:
			if (isClose)
			{
				BoxIconSprite.spriteName = EvolutionCloseSpriteName;
			}
			else
			{
				BoxIconSprite.spriteName = EvolutionOpenSpriteName;
			}
			break;
		}

		BoxIconSprite.MakePixelPerfect();
	}

	/// <summary>
	/// Shows the item icon in place of the box.
	/// </summary>
	public void ShowItemIcon()
	{
		SetIconActivate(true);
		BoxIconSprite.cachedGameObject.SetActive(false);
	}

	public void ShowTreasureBox(bool isClose)
	{
		BoxIconSprite.cachedGameObject.SetActive(true);
		SwitchCloseBoxSprite(isClose);
	}

	public void RequestSkip()
	{
		isRequestSkip = true;
	}

	/// <summary>
	/// Hides only the box sprite; the next Setup call deactivates the item icon.
	/// </summary>
	public void ClearItem()
	{
		BoxIconSprite.cachedGameObject.SetActive(false);
	}
}
