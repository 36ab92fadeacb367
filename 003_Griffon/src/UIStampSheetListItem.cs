/*
 * Renders one reward cell of a stamp sheet and plays its stamp animation. SetInfo shows the icon
 * for the reward type and sets the count text, background color and index. It also decides from
 * the achievement count whether the stamp is already shown or must be animated. The PlayEffect
 * coroutine then loads the effect under stampEffectParent, waits for it to finish and reveals the
 * stamp. The effect is removed on Close and OnDestroy, and the detail button opens item details
 * for equipment or stacked rewards.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Game.NewResources;

public class UIStampSheetListItem : UIListItemBase
{
	[SerializeField]
	UIItemIconRoot equipItemIconRoot = null;

	[SerializeField]
	UIStackItemIconRoot stackItemIconRoot = null;

	[SerializeField]
	UISprite cpIcon = null;

	[SerializeField]
	UISprite goldIcon = null;

	[SerializeField]
	UISprite backSprite;

	[SerializeField]
	UISprite filterSprite;

	[SerializeField]
	UILabel nameLabel = null;

	[SerializeField]
	UILabel indexLabel = null;

	/// <summary>
	/// エフェクトの親.
	/// </summary>
	[SerializeField]
	private UnityEngine.GameObject stampEffectParent = null;

	/// <summary>
	/// スタンプの親オブジェクト.
	/// </summary>
	[SerializeField]
	private UnityEngine.GameObject stampObjectParent = null;

	/// <summary>
	/// アイテムの詳細へのボタンの親オブジェクト.
	/// </summary>
	[SerializeField]
	private UnityEngine.GameObject clickObject = null;

	/// <summary>
	/// Background for normal cells; specialBackColor is used instead when SetInfo gets is_special.
	/// </summary>
	[SerializeField]
	Color defaultBackColor = Color.white;

	[SerializeField]
	Color specialBackColor = Color.white;

	/// <summary>
	/// エフェクトの所有者.
	/// </summary>
	private EffectOwner effectOwner = new EffectOwner();

	// 判子演出すべきかどうか
	bool needEffect = false;

	// 判子のエフェクト
	EffectController stampEffect;

	// 装備アイテムの情報
	GriffonData.EquipmentItem EquipItemInfo { get; set; }
	// スタックアイテムの情報
	GriffonData.StackItem StackItemInfo { get; set; }

    public UILineUpItem GetLineUpItem { get { return this.lineUpItem; } }

	protected override void OnDestroy()
	{
		DeleteEffect();

		effectOwner.Dispose();

		base.OnDestroy();
	}

	public override void Close()
	{
		DeleteEffect();

		base.Close();
	}

	public void SetInfo(Griffon.Models.StampSheetModel.StampRewardInfo info, int achievement, bool is_special)
	{
		// Every icon, the name and the cached item info are reset first, so nothing from a
		// previous SetInfo call remains.
		equipItemIconRoot.SetIconActivate(false);
		stackItemIconRoot.SetIconActivate(false);

		cpIcon.cachedGameObject.SetActive(false);
		goldIcon.cachedGameObject.SetActive(false);

		this.SetName(string.Empty);

		EquipItemInfo = null;
		StackItemInfo = null;

		Solleren.Griffon.Network.ITEM_TYPE itemType = info.ItemType;
		// Only equipment, stacked, hero experience and gold rewards show an icon; any other type
		// leaves the cell without one.
		switch (itemType)
		{
		case Solleren.Griffon.Network.ITEM_TYPE.EQUIPMENT:
			this.SetEquipItem(info.Info.ItemCode.Value);
			break;
		case Solleren.Griffon.Network.ITEM_TYPE.STACKED:
			this.SetStackItem(info.Info.ItemCode.Value,info.Info.Count);
			break;
		case Solleren.Griffon.Network.ITEM_TYPE.HERO_EXPERIENCE:
			this.SetCp(info.Info.Count);
			break;
		case Solleren.Griffon.Network.ITEM_TYPE.GOLD:
			this.SetGold( info.Info.Count );
			break;
		}

		// The cell whose index equals the achievement count is the one to animate. With
		// achievement 3, cells 1 and 2 show their stamp and filter, cell 3 animates, and higher
		// cells show neither.
		this.needEffect = (achievement == info.Index);

		// 判子演出をしている最中のものは表示OFF.
		if (this.stampObjectParent != null)
		{
			this.stampObjectParent.SetActive(info.Index < achievement);
		}

		if(clickObject != null)
		{
			clickObject.SetActive(true);
		}

		// 判子のフィルタもOFFにしておく.
		if (this.filterSprite != null)
		{
			this.filterSprite.cachedGameObject.SetActive(info.Index < achievement);
		}
		
		this.backSprite.color = is_special ? this.specialBackColor : this.defaultBackColor;
		
		indexLabel.text = info.Index.ToString();
	}

	private void SetEquipItem(int item_id)
	{
		this.equipItemIconRoot.SetIconActivate(true);
		// The cached info is what later enables the detail button; equipment shows no count text.
		EquipItemInfo = EquipmentItemTableHelper.GetEquipItem( item_id );
		this.equipItemIconRoot.SetItem(EquipItemInfo);
		SetName(string.Empty);
	}

	private void SetStackItem(int item_id, int count)
	{
		this.stackItemIconRoot.SetIconActivate(true);
		StackItemInfo = StackedItemTableHelper.GetStackItem(item_id);
		this.stackItemIconRoot.SetItem(StackItemInfo.Icon);

		// A count of 1 or less shows no number, while a count of 5 shows "5".
		if (1 < count)
		{
			this.SetName(count.ToString());
		}
		else
		{
			SetName(string.Empty);
		}
	}

	private void SetCp(int cp)
	{
		cpIcon.cachedGameObject.SetActive(true);
		SetName(cp.ToString());
	}

	private void SetGold(int gold)
	{
		goldIcon.cachedGameObject.SetActive(true);
		SetName(gold.ToString());
	}

	private void SetName(string name)
	{
		if(nameLabel == null)
		{ 
			return;
		}
		nameLabel.text = name;
	}

	/// <summary>
	/// エフェクト演出.
	/// </summary>
	public IEnumerator PlayEffect()
	{
		// Returns at once unless SetInfo marked this cell for the effect and an effect parent
		// exists.
		if( !this.needEffect)
		{
			yield break;
		}

		if (this.stampEffectParent == null)
		{
			yield break;
		}

		// Any earlier effect is removed, so only one instance lives under the parent.
		this.DeleteEffect();

		var effectRoot = EffectRootController.FindEffectRoot();
		var load_complete = false;
		var load_notify = new EffectLoadNotification(this.effectOwner);
		// The load callback parents the effect under stampEffectParent at zero offset and unit
		// scale. It turns off self-destruct, so the object stays until DeleteEffect removes it.
		load_notify.OnResultController = (result) =>
		{
			this.stampEffect = result as EffectController;
			this.stampEffect.transform.parent = this.stampEffectParent.transform;
			this.stampEffect.transform.localPosition = new Vector3(0f, 0f, 0f);
			this.stampEffect.transform.localScale = Vector3.one;
			this.stampEffect.isSelfDestruct = false;

			load_complete = true;
		};

		effectRoot.CreateEffectToController(60001041, false, UnityEngine.Vector3.zero,load_notify);

		// 読み込み待ち.
		while (!load_complete)
		{
			// Polls once per frame until the load callback sets the flag.
			yield return null;
		}

		// 演出が終わるのを待つ.
		while (this.stampEffect.isPlaying())
		{
			// Waits for playback to end before revealing the stamp.
			yield return null;
		}

		// 判子を表示.
		if (this.stampObjectParent != null)
		{
			this.stampObjectParent.SetActive( true );
		}

		// Clearing the flag makes a later PlayEffect a no-op until SetInfo marks the cell again.
		this.needEffect = false;
	}

	/// <summary>
	/// エフェクトを削除.
	/// </summary>
	private void DeleteEffect()
	{
		if (this.stampEffect != null)
		{
			this.stampEffect.DeleteThisObject();
			this.stampEffect = null;
		}
	}

	private void OnBtnDetail()
	{
		// Equipment is checked first. Hero experience and gold rewards have no cached info and
		// open nothing.
		if (EquipItemInfo != null)
		{
			WindowManager.PerformedToCreateAndWindow<UIItemDetail>(window =>
			{
				window.Open(EquipItemInfo);
			}, Window.WindowIndex.ItemDetail);
		}
		else if (StackItemInfo != null)
		{
			WindowManager.PerformedToCreateAndWindow<UIItemDetail>(window =>
			{
				window.Open(StackItemInfo);
			}, Window.WindowIndex.ItemDetail);
		}
	}
}
