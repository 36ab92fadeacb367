using System;
using System.Collections.Generic;

namespace Griffon.Models
{
	/// <summary>
	/// Registry of the client's data models, each kept under a key: a model is made the first
	/// time it is asked for and lives until it is deleted. Also converts nullable server values.
	/// Its callers reach it both as Database.GetInstance() and as SingletonClass&lt;Database&gt;.
	/// </summary>
	public class Database : SingletonClass<Database>
	{
		private readonly Dictionary<string, object> models = new Dictionary<string, object>();

		/// <summary>The model kept under key, made with its default constructor if there is none yet.</summary>
		public T GetModel<T>(string key) where T : class, new()
		{
			object model;
			if (!models.TryGetValue(key, out model))
			{
				model = new T();
				models[key] = model;
			}
			return (T)model;
		}

		/// <summary>Disposes the model kept under key and forgets it.</summary>
		public void DeleteModel(string key)
		{
			object model;
			if (models.TryGetValue(key, out model))
			{
				models.Remove(key);
				Dispose(model);
			}
		}

		/// <summary>Disposes and forgets every model.</summary>
		public void ResetModelAll()
		{
			List<object> all = new List<object>(models.Values);
			models.Clear();
			foreach (object model in all)
			{
				Dispose(model);
			}
		}

		/// <summary>A server string, empty when the server sent none.</summary>
		public static string ConvSVString(string value)
		{
			return value ?? string.Empty;
		}

		/// <summary>A server number, 0 when the server sent none.</summary>
		public static int ConvSVNullableInt(int? value)
		{
			return value ?? 0;
		}

		private static void Dispose(object model)
		{
			IDisposable disposable = model as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
	}
}
