/*
 * Mirrors the drop counts of QuestDropItemModel onto ten treasure widgets. Each widget starts
 * inactive. On every model change, each kind's stored count is compared with the model's count,
 * and only a changed count reaches its widget, which shows itself only for a positive count. The
 * subscription is added in Start and removed in OnDestroy.
 */
using UnityEngine;

using Griffon.Models;

public class UITreasure : GriffonBehaviour 
{	
	#region public
	public UITreasureItem copperBoxItem = null;
	public UITreasureItem silverBoxItem = null;
	public UITreasureItem goldBoxItem = null;
	public UITreasureItem rainbowBoxItem = null;
	public UITreasureItem dragonBoxItem = null;
	public UITreasureItem evolutionBoxItem = null;
	public UITreasureItem goldItem = null;
	public UITreasureItem jewelItem = null;
	public UITreasureItem ticketsItem = null;
	public UITreasureItem expItem = null;
	#endregion
	
	#region private
	/// <summary>
	/// All counts start at 0, so a kind that stays at 0 never calls Set.
	/// </summary>
	private int copperBoxCount = 0;
	private int silverBoxCount = 0;
	private int goldBoxCount = 0;
	private int rainbowBoxCount = 0;
	private int gragonBoxCount = 0;
	private int evolutionBoxCount = 0;
	private int goldCount = 0;
	private int jewelCount = 0;
	private int ticketsCount = 0;
	private int expCount = 0;
	#endregion
		
	/// <summary>
	/// Widgets are hidden before subscribing, so only a later change notification shows them.
	/// </summary>
	void Start () 
	{
		// 画面外の位置で初期化.
		HideItem(copperBoxItem);
		HideItem(silverBoxItem);
		HideItem(goldBoxItem);
		HideItem(rainbowBoxItem);
		HideItem(dragonBoxItem);
		HideItem(evolutionBoxItem);
		
		HideItem(goldItem);
		HideItem(jewelItem);
		HideItem(ticketsItem);
		HideItem(expItem);
		
		Setup();
	}
	
	private void HideItem(UITreasureItem item)
	{
		if(item==null){
			return;
		}
		item.gameObject.SetActive(false);	// アニメーションで管理する.
	}
	
	private void Setup()
	{
		QuestDropItemModel.Get().OnChange += this.OnDropUpdate;
	}
	
	private void OnDropUpdate(QuestDropItemModel model) 
	{	
		updateTreasure(model);	
	}
	
	void Update () 
	{	
	}
	
	private void OnDestroy()
	{
		QuestDropItemModel.Get().OnChange -= this.OnDropUpdate;
	}
	
	#region Private
	/// <summary>
	/// Widget fields left null are skipped, but their counts are still tracked.
	/// </summary>
	private void updateTreasure(QuestDropItemModel model)
	{
		updateTreasureItem(ref copperBoxCount, model.CapperBoxCount, copperBoxItem);
		updateTreasureItem(ref silverBoxCount, model.SilverBoxCount, silverBoxItem);
		updateTreasureItem(ref goldBoxCount, model.GoldBoxCount, goldBoxItem);
		updateTreasureItem(ref rainbowBoxCount, model.RainbowBoxCount, rainbowBoxItem);
		updateTreasureItem(ref gragonBoxCount, model.DragonBoxCount, dragonBoxItem);
		updateTreasureItem(ref evolutionBoxCount, model.EvolutionItemCount, evolutionBoxItem);
		
		updateTreasureItem(ref goldCount, model.GoldCount, goldItem);
		updateTreasureItem(ref jewelCount, model.JewelCount, jewelItem);
		updateTreasureItem(ref ticketsCount, model.TicketsCount, ticketsItem);
		updateTreasureItem(ref expCount, model.ExpCount, expItem);
	}
	
	/// <summary>
	/// Example: local 0 and model 3 calls Set(3, true) and stores 3; a later model 0 calls Set(0,
	/// false), which only updates the label; an unchanged 3 does nothing.
	/// </summary>
	private void updateTreasureItem(ref int local_count, int model_count, UITreasureItem item)
	{
		if(model_count != local_count){
			if(item != null){
				item.Set(model_count, (0 < model_count));
			}
			local_count = model_count;
		}
	}
	#endregion
	
}
