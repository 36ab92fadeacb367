/*
 * Plots a series of nullable integers as connected points inside a rectangle of size graphRange
 * centred on this object. Setup skips null entries, maps each remaining value to a local position
 * (x by order, y between the series minimum and maximum) and writes the extremes to the two
 * labels. It then restarts UpdateGraph, which places pooled UILineGraphItem instances at those
 * positions, creating more from linePrefab when needed, and links each item's line to the next
 * one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UILineGraph : GriffonBehaviour
{
	[SerializeField]
	private UILabel upperLimitLabel;

	[SerializeField]
	private UILabel underLimitLabel;

	[SerializeField]
	private GameObject linePrefab;

	[SerializeField]
	private Vector2 graphRange = Vector2.zero;

	private List< UILineGraphItem > lineItems = new List< UILineGraphItem >();


	private int upperLimit { get; set; }
	private int underLimit { get; set; }

	/// <summary>
	/// Position computed for one plotted value; start is the local point and num holds the original
	/// value.
	/// </summary>
	private class PointParam
	{
		public Vector2 start { get; set; }

		public Vector2 end { get; set; }

		public int num { get; set; }
	}
	private List< PointParam > pointItems = new List< PointParam >();

	private int pointNum { get; set; }


	public void Setup( List< int? > items )
	{
		if( items.Count == 0 )
		{
			return;
		}

		this.pointItems.Clear();

		int max_value = 0;
		int min_value = int.MaxValue;
		int num = 0;

		foreach( int? item in items )
		{
			if( item.HasValue == false )
			{
				continue;
			}

			int value = item.Value;

			if( max_value < value )
			{
				max_value = value;
			}

			if( value < min_value )
			{
				min_value = value;
			}

			++num;
		}

		int range = max_value - min_value;

		int point_index = 0;

		// With a single value, starting at index 1 over a divisor of 2 gives dx 0.5, the
		// horizontal centre. Otherwise the divisor is count minus one, so the first point sits on
		// the left edge and the last on the right; for example, three values give dx 0, 0.5 and 1.
		if( num <= 1 )
		{
			point_index++;
			num++;
		}
		else
		{
			num--;
		}
		
		PointParam prev_start = null;

		foreach( int? item in items )
		{
			if( item.HasValue == false )
			{
				continue;
			}

			int value = item.Value;

			PointParam point = new PointParam();

			float dx = ( float )point_index / ( float )num;

			float dy = 0.5f;
			
			// The maximum maps to dy 0 (top edge) and the minimum to dy 1 (bottom edge); for
			// example, with values 10, 20 and 30 the value 20 gets dy 0.5 and y 0. When all values
			// are equal they sit on the centre line.
			if( range != 0 )
			{
				dy = ( float )( max_value - value ) / ( float )range;
			}
			
			float x = -( graphRange.x * 0.5f ) + graphRange.x * dx;
			
			float y = ( graphRange.y * 0.5f ) - graphRange.y * dy;
			
			point.start = new Vector2( x, y );

			if( prev_start != null )
			{
				prev_start.end = point.start;
			}

			point.num = value;

			this.pointItems.Add( point );

			prev_start = point;

			point_index++;
		}

		if( upperLimitLabel != null )
		{
			upperLimitLabel.text = max_value.ToString();
		}

		if( underLimitLabel != null )
		{
			underLimitLabel.text = min_value.ToString();
		}

		// Stopping first abandons any build still running from an earlier call, so only one
		// coroutine writes to the item pool.
		StopCoroutine( "UpdateGraph" );
		StartCoroutine( "UpdateGraph" );
	}

	private IEnumerator UpdateGraph()
	{
		int ref_count = 0;
		int item_count = this.lineItems.Count;

		UILineGraphItem pre_item = null;

		foreach( PointParam point in this.pointItems )
		{
			UILineGraphItem item = null;

			// Items are reused by index; a new one is instantiated only when the pool is shorter
			// than the point list, and the coroutine waits a frame after each one.
			if( item_count <= ref_count )
			{
				GameObject obj = Instantiate( this.linePrefab ) as GameObject;
				obj.name = this.linePrefab.name;
				obj.transform.parent = this.gameObject.transform;
				obj.transform.localPosition = Vector3.zero;
				obj.transform.localScale = Vector3.one;

				item = obj.GetComponent< UILineGraphItem >();

				UIUtility.SetLayer( obj, this.gameObject.layer );

				this.lineItems.Add( item );

				item_count++;

				yield return null;
			}
			else
			{
				item = this.lineItems[ ref_count ];
			}

			item.PointPosition = point.start;

			if( pre_item != null )
			{
				pre_item.Setup( item );
			}

			pre_item = item;

			ref_count++;
		}

		// The last item has no successor, so its line is hidden.
		if( pre_item != null )
		{
			pre_item.Setup( null );
		}
	}

	void OnDestroy()
	{
	}

	void OnDrawGizmos()
	{
		if( GameObjectExtensions.IsActiveInHierarchy( this.gameObject ) == false )
		{
			return;
		}

		Gizmos.color = Color.red;
		Gizmos.matrix = this.transform.localToWorldMatrix;

		Gizmos.DrawWireCube( Vector3.zero, new Vector3( this.graphRange.x, this.graphRange.y, 0f ) );
	}
}
