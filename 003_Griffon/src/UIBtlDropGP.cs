using Griffon;
using Griffon.Models;
using UnityEngine;

public class UIBtlDropGP : GriffonBehaviour
{
	/// <summary>
	/// ギルドポイントを算出するクエストのみ表示する
	/// </summary>
	[SerializeField]
    private GameObject rootObject = null;
	
	/// <summary>
	/// ギルドポイント
	/// </summary>
	[SerializeField]
	private UILabel guildPoint = null;
	
	/// <summary>
	/// 初期化
	/// </summary>
	void Start()
	{
		rootObject.SetActive(QuestDropItemModel.Get().IsGuildPointDropQuest);
	}
	
	/// <summary>
	/// Raises the enable event.
	/// </summary>
	void OnEnable()
	{
		// Subscribing in OnEnable means drop updates are missed while the object is disabled.
		QuestDropItemModel.Get().OnChange += this.OnDropUpdate;
	}
	
	/// <summary>
	/// Raises the disable event.
	/// </summary>
	void OnDisable()
	{
		QuestDropItemModel.Get().OnChange -= this.OnDropUpdate;
	}
	
	/// <summary>
	/// Raises the change stock event.
	/// </summary>
	/// <param name="model">Model.</param>
	public void OnDropUpdate(QuestDropItemModel model)
	{
		// Re-evaluated on every change, since the quest type may not be known yet at Start.
		rootObject.SetActive(QuestDropItemModel.Get().IsGuildPointDropQuest);
		
		if (QuestDropItemModel.Get().IsGuildPointDropQuest) {
			this.guildPoint.text = model.GuildPointCount.ToString();
		}
	}
}
