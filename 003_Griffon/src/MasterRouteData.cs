using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One route as loaded, a text resource of "x,y,z" points, one a line ('#' starts a comment line);
/// TotalExtension is its length once measured.
/// </summary>
[Serializable]
public class MasterRouteData
{
	public MasterRouteData(uint number)
	{
		Number = number;
		Points = new List<Vector3>();
	}

	public uint Number { get; private set; }
	public List<Vector3> Points { get; private set; }
	public float TotalExtension { get; private set; }

	public bool Load(string path)
	{
		TextAsset text = Resources.Load<TextAsset>(path);
		if (text == null)
		{
			Logger.Error("MasterRouteData : not found : " + path);
			return false;
		}
		foreach (string line in text.text.Split('\n'))
		{
			string[] split = line.Trim().Split(',');
			if (split.Length < 3 || split[0].StartsWith("#"))
			{
				continue;
			}
			Points.Add(new Vector3(float.Parse(split[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(split[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(split[2], System.Globalization.CultureInfo.InvariantCulture)));
		}
		return true;
	}

	public void MeasureTotalExtension()
	{
		TotalExtension = 0f;
		for (int i = 1; i < Points.Count; i++)
		{
			TotalExtension += Vector3.Distance(Points[i - 1], Points[i]);
		}
	}
}
