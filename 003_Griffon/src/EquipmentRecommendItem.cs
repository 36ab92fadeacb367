#region Using Directives

using UnityEngine;
using System;

using Solleren.Griffon;
using Solleren.Griffon.Network;
using Griffon;
using Griffon.Models;
using GriffonData;

#endregion // Using Directives

/// <summary>
/// おすすめ装備一覧のアイテム１つ
/// </summary>
public class EquipmentRecommendItem : GriffonBehaviour
{
	/// <summary>
	/// おすすめ装備アイコンを点滅させるための時間間隔[sec]
	/// </summary>
	private const float BlinkInterval = 0.5f;

	/// <summary>
	/// 現在の装備とおすすめ装備が違う場合に表示するオブジェクトのルート
	/// </summary>
	[SerializeField]
	private GameObject itemRoot = null;

	/// <summary>
	/// おすすめ装備アイコンを点滅させるアニメーション
	/// </summary>
	[SerializeField]
	private GameObject blinkAnimRoot = null;

	/// <summary>
	/// 装備アイコン
	/// </summary>
	[SerializeField]
	private EquipItemSlot icon = null;

	/// <summary>
	/// おすすめ装備が変更しない場合
	/// </summary>
	private bool useCurrent;

	/// <summary>
	/// 現在装備しているアイテム
	/// </summary>
	private PossessionItemInfo currentItem;

	/// <summary>
	/// おすすめアイテム
	/// </summary>
	private PossessionItemInfo recommendItem;

	/// <summary>
	/// この装備の装備箇所
	/// </summary>
	private EQUIPPED_POSITION position;

	/// <summary>
	/// 点滅アニメの残り時間
	/// </summary>
	private float blinkAnimTime;

	/// <summary>
	/// アイテムのアイコンを選択した際のアクション
	/// </summary>
	public event Action<EQUIPPED_POSITION> OnClickIcon = delegate { };

	/// <summary>
	/// 有効なアイテム情報
	/// </summary>
	private PossessionItemInfo ValidItem { get { return this.useCurrent ? this.currentItem : this.recommendItem; } }

	/// <summary>
	/// 装備アイテムIDを返す
	/// </summary>
	/// <returns>装備アイテムID</returns>
	public int GetId()
	{
		// Returns 0 when there is no valid item, so an empty slot and an item whose id is 0 cannot
		// be told apart; GetNullableId keeps that difference.
		return this.ValidItem == null ? 0 : this.ValidItem.Info.Id;
	}

	/// <summary>
	/// Returns null instead of 0 when the slot holds no item, for callers that need to tell
	/// "nothing equipped" apart from an id.
	/// </summary>
	public int? GetNullableId()
	{
		return this.ValidItem == null ? default(int?) : this.ValidItem.Info.Id;
	}

	/// <summary>
	/// 変更なしのおすすめ装備ならtrue
	/// </summary>
	public bool IsNoChange { get { return this.useCurrent || this.currentItem == this.recommendItem; } }

	/// <summary>
	/// Blinking runs only while the recommendation is pending; once UseCurrent is called the blink
	/// object stays in whatever state it was last toggled to.
	/// </summary>
	private void Update()
	{
		// おすすめ装備アイコンを点滅させる
		if (!this.useCurrent)
		{
			this.blinkAnimTime -= Time.deltaTime;
			if (this.blinkAnimTime <= 0.0f)
			{
				// Toggles every BlinkInterval seconds, so one full on/off cycle takes 1.0 s with
				// the 0.5 s interval.
				this.blinkAnimRoot.SetActive(!this.blinkAnimRoot.activeSelf);
				this.blinkAnimTime = BlinkInterval;
			}
		}
	}

	/// <summary>
	/// 装備を設定
	/// </summary>
	/// <param name="current">現在の装備</param>
	/// <param name="recommend">おすすめ装備</param>
	public void SetItem(EQUIPPED_POSITION pos, PossessionItemInfo current, PossessionItemInfo recommend)
	{
		// Every call resets the choice to the recommendation and restarts the blink visible with a
		// full interval, so reusing the item for a new slot starts fresh.
		this.useCurrent = false;
		this.currentItem = current;
		this.recommendItem = recommend;
		this.position = pos;
		this.blinkAnimTime = BlinkInterval;
		this.blinkAnimRoot.SetActive(true);

		// The icon always shows the recommended item, even when it equals the current one; whether
		// it is visible at all is decided by UpdateShowIcon.
		this.icon.Item = recommend;

		this.UpdateShowIcon();
	}

	/// <summary>
	/// 現在の装備に設定
	/// </summary>
	public void UseCurrent()
	{
		this.useCurrent = true;
		this.UpdateShowIcon();
	}

	/// <summary>
	/// 表示アイコンを更新
	/// </summary>
	private void UpdateShowIcon()
	{
		// The item root is hidden when the player has chosen the current item or when the
		// recommendation equals it, compared by reference.
		this.itemRoot.SetActive(!this.useCurrent && this.currentItem != this.recommendItem);
	}

	/// <summary>
	/// アイコンを選択した際のイベント
	/// </summary>
	private void OnClick()
	{
		// The state switches to the current item before listeners run, so handlers reading GetId
		// or IsNoChange already see the chosen item.
		this.UseCurrent();
		this.OnClickIcon(this.position);
	}
}
