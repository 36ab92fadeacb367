/*
 * Groups quest areas into map pages. Register reads the map table and creates one MapParam per
 * distinct _index, holding that map's row and the ids of every location whose page equals the
 * index. It also keeps a sorted list of the indices. FindMapParam and GetMapIndexList read these
 * results from the singleton.
 */
using System.Collections.Generic;
using Solleren.Griffon.Quest;

namespace Solleren.Griffon.Quest
{
	public class MapParam
	{
		public int _index;

		public GriffonData.QuestAreaMapTableItem _masterData;

		public List<GriffonData.QuestAreaIdentifier> _areaList = new List<GriffonData.QuestAreaIdentifier>();
	}
}

/// <summary>
/// クエストマップのパラメータを管理するクラス
/// </summary>
public class QuestMapParamManager : SingletonClass<QuestMapParamManager>
{
	/// <summary>
	/// マップデータのハッシュテーブル
	/// </summary>
	private Dictionary<int, MapParam> _paramDict = new Dictionary<int, MapParam>();

	/// <summary>
	/// Ascending, duplicate-free map indices filled by Register. GetMapIndexList returns this same
	/// list object, so holders of it see the contents that later Register calls clear and refill.
	/// </summary>
	private List<int> _mapIndexList = new List<int>();

	/// <summary>
	/// マップデータをハッシュテーブルから検索して取得する
	/// </summary>
	/// <returns>見つかった場合詳細データが、見つからない場合nullが返される</returns>
	public MapParam FindMapParam(int index)
	{
		MapParam param = null;
		QuestMapParamManager __this = GetInstance();
		
		if (__this._paramDict.TryGetValue(index, out param))
		{
			return param;
		}
		return null;
	}

	/// <summary>
	/// マップパラメータの登録
	/// </summary>
	public void Register()
	{
		//	登録済みのパラメータを全て削除
		MapParam item = null;

		_mapIndexList.Clear();
		_paramDict.Clear();

		//	データベースからマップを取得
		List<GriffonData.QuestAreaMapTableItem> master = DatabaseAsset.GetInstance().Database.QuestAreaMapTable;

		foreach (var items in master)
		{
			int index = items._index;
			// Only the first table row with a given index is kept; later rows with the same index
			// are ignored.
			if (_paramDict.TryGetValue(index, out item) == false)
			{	// キーが存在しない場合のみ登録する
				AddItem(items);
				_mapIndexList.Add(index);
			}
		}
		_mapIndexList.Sort();
	}

	/// <summary>
	/// アイテムをハッシュテーブルに登録する
	/// </summary>
	private void AddItem(GriffonData.QuestAreaMapTableItem masterInfo)
	{
		MapParam param = new MapParam();

		param._index = masterInfo._index;
		param._masterData = masterInfo;
		param._areaList = GetAreaList(param._index);

		//	登録
		_paramDict.Add(param._index, param);
	}

	/// <summary>
	/// マップに含まれるエリアIDリストを生成
	/// </summary>
	private List<GriffonData.QuestAreaIdentifier> GetAreaList(int index)
	{
		List<GriffonData.QuestAreaIdentifier> ret = new List<GriffonData.QuestAreaIdentifier>();
		//	データベースからエリアを取得
		List<GriffonData.QuestAreaLocationData> master = DatabaseAsset.GetInstance().Database.QuestAreaLocationTable;
		foreach (var items in master)
		{
			// A location belongs to a map when its page field equals the map index.
			if (index == items.page)
			{
				ret.Add(items.id);
			}
		}
		return ret;
	}

	/// <summary>
	/// マップのインデックスのリストを取得する
	/// </summary>
	public static List<int> GetMapIndexList()
	{
		QuestMapParamManager __this = GetInstance();
		return __this._mapIndexList;
	}
}
