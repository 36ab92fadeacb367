using System.IO;
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;

public static class FileUtility
{
	/// <summary>
	/// CRLF is turned into LF before splitting, so a trailing newline yields a final empty entry.
	/// </summary>
	public static string[] ReadFileAsLineList(string path)
	{
		string ret=string.Empty;
		using (var sr = new StreamReader( path: path, encoding: System.Text.Encoding.UTF8) ) {
			ret= sr.ReadToEnd();
			sr.Close();
		}
		string[] retStrs= ret.Replace("\r\n", "\n").Split('\n');
		return retStrs;
	}

	/// <summary>
	/// Saves the state of the current object to the file specified by filepath.
	/// </summary>
	/// <param name="path">filepath to save current state.</param>
	public static void SerializeObject(string path, object obj)
	{
		FileStream fileStream = null;
		
		try
		{
			MemoryStream memoryStream = new MemoryStream();
			BinaryFormatter binaryFormatter = new BinaryFormatter();
			binaryFormatter.Serialize(memoryStream, obj);
			memoryStream.Seek(0, SeekOrigin.Begin);
			fileStream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
			byte[] objByte = new byte[memoryStream.Length];
			memoryStream.Read(objByte, 0, (int)memoryStream.Length);
			fileStream.Write(objByte, 0, objByte.Length);
		}
		catch (System.Exception ex)
		{
			// Errors are logged and swallowed; callers cannot tell that the save failed.
			Logger.Error(string.Format("Failed to serialize {0} with exception {1}",
				path, ex.Message));
		}
		
		if (fileStream != null)
		{
			fileStream.Close();
		}
	}
	/// <summary>
	/// Creates an object from a text asset which was previously serialized.
	/// </summary>
	/// <param name="textAsset">text asset from which to restore an object</param>
	/// <returns>the deserialized object from the asset</returns>
	public static object DeserializeObject(TextAsset textAsset)
	{
		object objectCasted = null;
		
		try
		{
			Stream stream = new MemoryStream(textAsset.bytes);
			BinaryFormatter binaryFormatter = new BinaryFormatter();
			stream.Seek(0, SeekOrigin.Begin);
			objectCasted = binaryFormatter.Deserialize(stream);
		}
		catch (System.Exception ex)
		{
			Logger.Error(string.Format("Failed to deserialize {0} with exception {1}",
				textAsset.name, ex.Message));
		}
		
		return objectCasted;
	}
}
