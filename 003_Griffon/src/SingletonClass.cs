/*
 * Lazily creates one shared instance per type T on first request and then returns it.
 */
using UnityEngine;

public class SingletonClass<T> where T : class, new() {
	static T _instance = null;
	
	public static T GetInstance()
	{
			if (_instance == null)
					_instance = new T();   
			return _instance;
	}
}
