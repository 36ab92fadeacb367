/*
 * Pages through HomeScene's room list, with one RoomSelectItem row per slot in m_items; each row
 * keeps the room ID it shows. Open hides the navigation buttons and all rows, then UpdateList
 * shows the loading label and starts a coroutine that polls every frame until HomeScene reports
 * that the list has arrived. UpdateDisp then fills the current page. Back and Next only shift
 * m_page and redraw, and clicking a row asks HomeScene to enter that row's room.
 */
using UnityEngine;
using System.Collections;

/// <summary>
///  ルーム情報
/// </summary>
public class RoomSelectItem : GriffonBehaviour
{
	public UILabel	m_RoomLabel;
	public uint		m_roomID;
}

/// <summary>
/// ルーム選択ウィンドウ
/// </summary>
public class RoomSelectWindow : WindowBase 
{
	public GameObject m_backObject;
	public GameObject m_nextObject;
	public GameObject m_updateObject;
	public RoomSelectItem[] m_items;

	public UILabel m_pageLabel;
	public UILabel m_loadingLabel;

	private int m_page;
	private uint m_questID;

	/// <summary>
	/// 開くクエストID
	/// </summary>
	/// <value>The quest I.</value>
	public uint QuestID
	{
		get{ return m_questID;}
		set{ m_questID = value;}
	}

	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}

	void OnDestroy()
	{

	}

	/// <summary>
	/// ウィンドウを開く
	/// </summary>
	public override void Open ()
	{
		base.Open ();
		ObjectActivate(m_backObject, false);
		ObjectActivate(m_nextObject, false);
		ObjectActivate(m_updateObject, false);
		foreach(RoomSelectItem item in m_items)
		{
			ObjectActivate(item.gameObject, false);
		}
		UpdateList();
	}

	/// <summary>
	/// ウィンドウを閉じる
	/// </summary>
	public override void Close ()
	{
		base.Close ();
	}

	/// <summary>
	/// リストを更新する
	/// </summary>
	void UpdateList()
	{
		// With no HomeScene the loading label is never shown and the rows stay hidden from Open.
		if(MonoInstance<HomeScene>.GetInstance() == null)
		{
			return;
		}
		m_loadingLabel.gameObject.SetActive(true);
		StartCoroutine("WaitGetRoomList");
	}

	/// <summary>
	/// リストの表示を更新する
	/// </summary>
	void UpdateDisp()
	{
		HomeScene.RoomList roomList = MonoInstance<HomeScene>.GetInstance().GetRoomList();
		int roomMax = roomList.m_list.Count;
		int listLength = m_items.Length;
		// Last page index: 10 rooms with 5 slots gives 10/5 = 2, and because the remainder is 0 it
		// drops to 1, so pages 0 and 1 are shown as "1/2". With 7 rooms, 7/5 = 1 is kept. With 0
		// rooms it stays 0.
		int maxPage = roomList.m_list.Count/listLength;
		if(maxPage != 0 && roomList.m_list.Count % listLength == 0)
		{
			maxPage--;
		}
		// Back and Next change m_page without bounds, so the page is clamped here; for example,
		// m_page -1 becomes 0.
		int disPage = Mathf.Clamp(m_page, 0, maxPage);


		int firstID = disPage * listLength;

		for(int i=0; i<m_items.Length; i++)
		{
			int findex = firstID + i;
			if(findex < roomMax)
			{
				m_items[i].gameObject.SetActive(true);
				m_items[i].m_RoomLabel.text = "RoomID : " + roomList.m_list[findex].room_id + " : Menber :" + roomList.m_list[findex].active_menber_count;

				m_items[i].m_roomID = roomList.m_list[findex].room_id;
			}
			else
			{
				m_items[i].gameObject.SetActive(false);
			}
		}

		// With a single page both arrows stay hidden; otherwise only the arrow that leads to an
		// existing page is shown.
		m_backObject.SetActive((maxPage != 0) && (disPage != 0));
		m_nextObject.SetActive((maxPage != 0) && (disPage != maxPage));
		if(roomMax != 0)
		{
			m_pageLabel.text = (disPage+1).ToString() + "/" + (maxPage+1).ToString();
		}
		else
		{
			m_pageLabel.text = "no list";
		}
		m_loadingLabel.gameObject.SetActive(false);

		// The clamped page is written back so that repeated presses at either end cannot push
		// m_page beyond the valid range.
		m_page = disPage;
	}

	IEnumerator WaitGetRoomList()
	{
		while(!MonoInstance<HomeScene>.GetInstance().IsGetRoomList)
		{
			yield return null;
		}

		UpdateDisp();
	}

	/// <summary>
	/// アイテムを選択
	/// </summary>
	/// <param name="item">Item.</param>
	void SelectItem(RoomSelectItem item)
	{
		if(item == null)
		{
			return;
		}

		// Uses the room ID that UpdateDisp stored on the row, not the label text.
		MonoInstance<HomeScene>.GetInstance().request_enter_existing_room(item.m_roomID);

	}

	/// <summary>
	/// ページやどる
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	void Btn_Back(GameObject gameobject)
	{
		// May go below zero; UpdateDisp clamps it before use.
		m_page--;
		UpdateDisp();
	}

	/// <summary>
	/// ページすすめる
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	void Btn_Next(GameObject gameobject)
	{
		m_page++;
		UpdateDisp();
	}

	/// <summary>
	/// ルーム選択を閉じる
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	void Btn_Close(GameObject gameobject)
	{
		Close();
	}

	/// <summary>
	/// リスト再取得
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	void Btn_Update(GameObject gameobject)
	{
	}

	/// <summary>
	/// リストボタンを押した
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	void Btn_List(GameObject gameobject)
	{
		// Rows without a RoomSelectItem component give null, which SelectItem ignores.
		SelectItem(gameobject.GetComponent<RoomSelectItem>());

	}
}
