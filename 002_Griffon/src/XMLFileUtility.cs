/*
 * Saves an object to an indented UTF-8 XML file and loads one back with XmlSerializer; loading
 * returns default(T) when the file does not exist.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Xml;
using System.Text;
using System.IO;

/// <summary>
/// XML読み込みユーティリティ
/// </summary>
public static class XMLFileUtility
{
	/// <summary>
	/// XMLセーブ
	/// </summary>
	public static void SaveFile<T>(T obj, string filename)
	{
		//直列化
		XmlSerializer serializer = new XmlSerializer(obj.GetType());
		// FileMode.Create overwrites any existing file. The serializer is built from the object's
		// runtime type, so a subclass passed as a base-typed T writes its own members.
		using (Stream stream = File.Open(filename, FileMode.Create))
		{
			//XML保存
			var xmlTextWriter = new XmlTextWriter(stream, Encoding.UTF8);
			xmlTextWriter.Formatting = Formatting.Indented;
			serializer.Serialize(xmlTextWriter, obj);
		}
	}

	/// <summary>
	/// XMLロード
	/// </summary>
	public static T LoadFile<T>(string filename)
	{
		if (!File.Exists(filename)) return default(T);

		XmlSerializer serializer = new XmlSerializer(typeof(T));
		T retObj;
		using (Stream stream = File.Open(filename, FileMode.Open))
		{
			var xmlTextReader = new XmlTextReader(stream);
			// A null XmlResolver stops the reader from fetching external DTDs or entities.
			xmlTextReader.XmlResolver = null;
			retObj = (T)serializer.Deserialize(xmlTextReader);
		}
		return retObj;
	}
}
