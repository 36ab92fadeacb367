using UnityEngine;
using Griffon.Condition;

/// <summary>
/// ステータス異常表示.
/// 個々のステータス異常表示.
/// ConditionIconListで生成される.
/// </summary>
public class ConditionIcon : GriffonBehaviour
{
	/// <summary>
	/// 表示.
	/// </summary>
	public UISprite m_sprite;

	/// <summary>
	/// ラインナップアイテム.
	/// </summary>
	public UILineUpItem m_lineItem;

	/// <summary>
	/// 開始時実行.
	/// </summary>
	private void Start()
	{
	}

	/// <summary>
	/// 更新.
	/// </summary>
	private void Update()
	{
	}

	/// <summary>
	/// 破棄.
	/// </summary>
	private void OnDestroy()
	{
	}

	/// <summary>
	/// リストのインデックス設定.
	/// </summary>
	/// <param name="index">インデックス.</param>
	public void SetListIndex(int index)
	{
		// Without a line-up item the index is dropped silently, so the icon keeps whatever order
		// the line-up gives it by default.
		if (m_lineItem == null)
		{
			return;
		}
		
		m_lineItem.m_listIndex = index;
	}
	
	/// <summary>
	/// 状態異常アイコンを設定する
	/// </summary>
	public void SetConditionIcon(string name)
	{
		if (m_sprite != null)
		{
			m_sprite.spriteName = name;
		}
	}

	/// <summary>
	/// 状態異常のIDから名前を取得する
	/// </summary>
	private string GetConditionSpriteName(ConditionAction id)
	{
		GriffonData.ConditionVisualData data = DatabaseAsset.GetInstance().GetConditionVisualData(id);

		if (data == null)
		{
			return string.Empty;
		}

		return data.iconName;
	}

	/// <summary>
	/// 状態異常アイコン設定.
	/// </summary>
	/// <param name="iconName">アイコン名.</param>
	public void SetCondition(string iconName)
	{
		// Nothing is activated when there is no sprite, so an icon with no sprite stays hidden
		// rather than showing an empty slot.
		if (m_sprite == null)
		{
			return;
		}

		gameObject.SetActive(true);
		SetConditionIcon(iconName);
	}
}
