using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The route settings of a mob or a stage, a text resource: "count,N" gives the number of route
/// files (_00 to _N-1), each "set,ID,R,R,..." a route set walking routes R in order; '#' starts a
/// comment line.
/// </summary>
[Serializable]
public class RouteSetting
{
	[Serializable]
	public class RouteSet
	{
		public List<int> setList = new List<int>();
	}

	public uint routeCount;
	public Dictionary<int, RouteSet> routeSetList = new Dictionary<int, RouteSet>();

	public bool Load(string path)
	{
		TextAsset text = Resources.Load<TextAsset>(path);
		if (text == null)
		{
			Logger.Error("RouteSetting : not found : " + path);
			return false;
		}
		foreach (string line in text.text.Split('\n'))
		{
			string[] split = line.Trim().Split(',');
			if (split[0] == "count")
			{
				routeCount = uint.Parse(split[1]);
			}
			else if (split[0] == "set")
			{
				RouteSet set = new RouteSet();
				for (int i = 2; i < split.Length; i++)
				{
					set.setList.Add(int.Parse(split[i]));
				}
				routeSetList[int.Parse(split[1])] = set;
			}
		}
		return true;
	}
}
