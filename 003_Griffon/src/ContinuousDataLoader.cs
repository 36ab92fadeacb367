using System.Collections.Generic;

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
			// A line whose first field is empty makes Substring throw, so blank lines are not
			// skipped.
			if (words[0].Substring(0 , 1) != "#")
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
					// float.Parse uses the current culture, so the table's decimal points have to
					// match it.
					set.inputStartTime    	= float.Parse(words[2]); 
					set.inputTime			= float.Parse(words[3]); 
					set.directInputTime    	= float.Parse(words[4]); 
					set.autoInputTime    	= float.Parse(words[5]); 
					set.waitStartTime		= float.Parse(words[6]);
					set.waitTime    		= float.Parse(words[7]);
					instance.list_ContinuousParam.Add(set);
					// Keys other than 'i' and 'p' are ignored silently.
					break;
				}	
			}
		}

		return	list_action;
	}
}
