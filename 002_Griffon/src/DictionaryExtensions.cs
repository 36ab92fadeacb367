/*
 * Returns the first dictionary value that satisfies the predicate, in the dictionary's enumeration
 * order, or default(V) when no value matches.
 */
using System.Collections.Generic;
using System;

public static class DictionaryExtensions
{
	public static V FirstOrDefault<K, V>(this Dictionary<K,V> dic, Func<V, bool> func)
	{
		foreach (var keyValuePair in dic)
		{
			var value = keyValuePair.Value;
			if (func(value))
			{
				return value;
			}
		}
		
		return default(V);
	}
}
