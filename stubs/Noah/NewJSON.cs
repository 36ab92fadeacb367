// Stand-in for NewJSON, the JSON reader that comes with the Noah SDK: decodes a JSON text into
// Hashtable (objects), ArrayList (arrays), string, double, bool or null, through System.Text.Json.
// Invalid JSON gives null.
using System.Collections;
using System.Text.Json;

public static class NewJSON
{
	public static object JsonDecode(string json)
	{
		try
		{
			using (var doc = JsonDocument.Parse(json))
				return ToObject(doc.RootElement);
		}
		catch (JsonException)
		{
			return null;
		}
	}

	static object ToObject(JsonElement e)
	{
		switch (e.ValueKind)
		{
			case JsonValueKind.Object:
				var table = new Hashtable();
				foreach (var p in e.EnumerateObject())
					table[p.Name] = ToObject(p.Value);
				return table;
			case JsonValueKind.Array:
				var list = new ArrayList();
				foreach (var item in e.EnumerateArray())
					list.Add(ToObject(item));
				return list;
			case JsonValueKind.String: return e.GetString();
			case JsonValueKind.Number: return e.GetDouble();
			case JsonValueKind.True: return true;
			case JsonValueKind.False: return false;
			default: return null;
		}
	}
}
