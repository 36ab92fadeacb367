using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// プレイヤー入力アクション継続時間。
/// </summary>
public class ContinuousParam
{
	/// <summary>
	/// アクションID
	/// </summary>
	public uint actionID;
	/// <summary>
	/// 入力開始時間(s)
	/// </summary>
	public float inputStartTime;
	/// <summary>
	/// 入力継続時間(s)
	/// </summary>
	public float inputTime;
	/// <summary>
	/// 直接入力受付時間(s)
	/// </summary>
	public float directInputTime;
	/// <summary>
	/// 自動入力受付時間(s)
	/// </summary>
	public float autoInputTime;
	/// <summary>
	/// 入力待ち開始時間(s)
	/// </summary>
	public float waitStartTime;
	/// <summary>
	/// 入力待ち時間(s)
	/// </summary>
	public float waitTime;
}

/// <summary>
/// 入力継続時間情報設定クラス
/// </summary>
public class ContinuousAction
{	
	/// <summary>
	/// アクションセットID
	/// </summary>
	public uint continuousID;
	/// <summary>
	/// プレイヤー入力情報リスト
	/// </summary>
	public List<ContinuousParam> list_ContinuousParam;
};


/// <summary>
/// プレイヤー入力継続時間テーブルデータ格納クラス。
/// </summary>
public class ContinuousDataLoader
{
	/// <summary>
	/// プレイヤー入力継続時間情報を読み込み。
	/// </summary>
	/// <param name="fileName">テーブル名</param>
	/// <returns>プレイヤー入力アクションリスト</returns>
	public List<ContinuousAction> LoadCSVContinuousActionObject(string fileName)
	{
		List<ContinuousAction>	list_action	= new List<ContinuousAction> ();

		// エクスターナルの場合
		fileName = "Assets/ExternalResources/" + fileName;
		List<string>	dataTextList	= ControlText.ReadActionDataFromExternalResources (fileName);
		if (dataTextList == null)
		{
			return	null;
		}

		// A 'p' line before any 'i' line finds list_ContinuousParam still null and throws.
		ContinuousAction	instance 	= new ContinuousAction ();
		foreach (string line in dataTextList)
		{									
			string[]	words	= line.Split(',');	
			// Lines whose first field is empty are skipped.
			if (words[0].Length > 0 && words[0].Substring(0 , 1) != "#")
			{
				char key 	= char.Parse(words[0].Substring(0 , 1));

				switch (key)
				{
				case 'i':
					instance = new ContinuousAction(); 
					instance.list_ContinuousParam    =       new List<ContinuousParam>();
					instance.continuousID            =       uint.Parse(words[1]);
					list_action.Add (instance);
					break;				
				case 'p':
					ContinuousParam	set		= new ContinuousParam();
					set.actionID			= uint.Parse(words[1]);
					// float.Parse uses the invariant culture, so the table's decimal points are '.'.
					set.inputStartTime    	= float.Parse(words[2], CultureInfo.InvariantCulture); 
					set.inputTime			= float.Parse(words[3], CultureInfo.InvariantCulture); 
					set.directInputTime    	= float.Parse(words[4], CultureInfo.InvariantCulture); 
					set.autoInputTime    	= float.Parse(words[5], CultureInfo.InvariantCulture); 
					set.waitStartTime		= float.Parse(words[6], CultureInfo.InvariantCulture);
					set.waitTime    		= float.Parse(words[7], CultureInfo.InvariantCulture);
					instance.list_ContinuousParam.Add(set);
					// Keys other than 'i' and 'p' are ignored silently.
					break;
				}	
			}
		}

		return	list_action;
	}
}
