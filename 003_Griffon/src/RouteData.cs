using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A route as a mob walks it: its own copy of a loaded route's points, which it may walk backwards.
/// </summary>
[Serializable]
public class RouteData
{
	public RouteData(MasterRouteData master)
	{
		Number = master.Number;
		Points = new List<Vector3>(master.Points);
		TotalExtension = master.TotalExtension;
	}

	public uint Number { get; private set; }
	public List<Vector3> Points { get; private set; }
	public float TotalExtension { get; private set; }

	public void ReverseRoute()
	{
		Points.Reverse();
	}
}
