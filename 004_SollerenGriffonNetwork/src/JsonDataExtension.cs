using LitJson;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// Key look-ups on a parsed JSON object. A key that is absent and a key that holds JSON null
	/// both count as no value, so a nullable field reads null either way and a missing field keeps
	/// its default.
	/// </summary>
	public static class JsonDataExtension
	{
		/// <summary>False when jsonData is not an object or has no value under the key.</summary>
		public static bool TryGetValue(this JsonData jsonData, string key, out JsonData value)
		{
			value = jsonData != null && jsonData.IsObject && jsonData.ContainsKey(key) ? jsonData[key] : null;
			return value != null;
		}

		/// <summary>The value under the key, or null.</summary>
		public static JsonData GetValueOrDefault(this JsonData jsonData, string key)
		{
			JsonData value;
			jsonData.TryGetValue(key, out value);
			return value;
		}
	}
}
