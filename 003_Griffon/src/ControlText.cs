/*
 * Reads and writes lines of text for the game. The two writers append to or replace a file on disk
 * in UTF-8 without a byte order mark, and report success as a bool, logging any exception instead
 * of throwing it. The asset readers load a TextAsset from Resources, an AssetBundle or the
 * ResourcesManager, turn CRLF into LF and split on LF. ReadData drops every empty line, while the
 * bundle and ResourcesManager readers keep blank lines and drop only an empty final piece.
 * ReadFileData reads a disk file line by line and lets I/O exceptions reach the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using Game.NewResources;

public class ControlText
{
    /// <summary>
    /// Writes each string as it is, with no separator, so callers supply their own newlines; isAdd
    /// true appends and false replaces the file. The file is opened before the list is enumerated,
    /// so with isAdd false a null list or a failing enumerator still leaves the file emptied, and
    /// the exception is logged and false returned.
    /// </summary>
    public static bool WriteData(bool isAdd, string writeFileName, IEnumerable<string> list)
    {
        bool result = false;
        try
        {
            using (StreamWriter streamWriter = new StreamWriter(writeFileName, isAdd, new UTF8Encoding(false)))
            {
                foreach (string text in list)
                {
                    streamWriter.Write(text);
                }
                result = true;
            }
        }
        catch (Exception ex)
        {
            Logger.Debug("ERR:" + ex.ToString());
        }
        return result;
    }

    /// <summary>
    /// Same as WriteData, but each string is followed by the writer's line terminator: ["a", "b"]
    /// adds a, newline, b, newline to the file.
    /// </summary>
    public static bool WriteLineData(bool isAdd, string writeFileName, IEnumerable<string> list)
    {
        bool result = false;
        try
        {
            using (StreamWriter streamWriter = new StreamWriter(writeFileName, isAdd, new UTF8Encoding(false)))
            {
                foreach (string value in list)
                {
                    streamWriter.WriteLine(value);
                }
                result = true;
            }
        }
        catch (Exception ex)
        {
            Logger.Debug("ERR:" + ex.ToString());
        }
        return result;
    }

    /// <summary>
    /// Loads from Resources by path; a missing asset logs an error and returns an empty list, not
    /// null.
    /// </summary>
    public static List<string> ReadData(string readFileName)
    {
        List<string> list = new List<string>();
        UnityEngine.Object @object = Resources.Load(readFileName, typeof(TextAsset));
        if (@object == null)
        {
            Logger.Error("ReadData failed:" + readFileName);
            return list;
        }
        TextAsset textAsset = (TextAsset)UnityEngine.Object.Instantiate(@object);
        string text = textAsset.text;
        // CRLF is collapsed first so a file saved with Windows line endings leaves no trailing
        // '\r' on each line; a lone '\r' is not treated as a break.
        string[] collection = text.Replace("\r\n", "\n").Split(new char[]
        {
            '\n'
        });
        foreach (string line in collection)
        {
            // Every empty line is skipped, including blank lines in the middle: "a\n\nb\n" gives
            // [a, b].
            if (!string.IsNullOrEmpty(line))
            {
                list.Add(line);
            }
        }
        return list;
    }

    public static List<string> ReadStagePathData(string readFileName, AssetBundle assetBundle)
    {
        List<string> list = new List<string>();
        UnityEngine.Object @object = null;
        // Without a bundle nothing is loaded, so the method logs the unprefixed name and returns
        // an empty list.
        if (assetBundle != null)
        {
            // The lookup uses the name under the Assets/ExternalResources/ folder, so the error
            // log below shows this prefixed path.
            readFileName = "Assets/ExternalResources/" + readFileName;
            @object = assetBundle.Load(readFileName);
        }
        if (@object == null)
        {
            Logger.Error("ReadData failed:" + readFileName);
            return list;
        }
        TextAsset textAsset = (TextAsset)UnityEngine.Object.Instantiate(@object);
        string text = textAsset.text;
        string[] array = text.Replace("\r\n", "\n").Split(new char[]
        {
            '\n'
        });
        // The last split piece is dropped only when empty. For "a\nb\n" it is the empty tail,
        // giving [a, b]; "a\nb" with no final newline gives the same. Blank lines in the middle are
        // kept.
        int count = array[array.Length - 1].Length == 0 ? array.Length - 1 : array.Length;
        for (int i = 0; i < count; i++)
        {
            list.Add(array[i]);
        }
        return list;
    }

    /// <summary>
    /// Same reading rules as ReadStagePathData, including dropping an empty last split piece.
    /// </summary>
    public static List<string> LoadStageCameraData(string readFileName, AssetBundle assetBundle)
    {
        List<string> list = new List<string>();
        UnityEngine.Object @object = null;
        if (assetBundle != null)
        {
            readFileName = "Assets/ExternalResources/" + readFileName;
            @object = assetBundle.Load(readFileName);
        }
        if (@object == null)
        {
            Logger.Error("ReadData failed:" + readFileName);
            return list;
        }
        TextAsset textAsset = (TextAsset)UnityEngine.Object.Instantiate(@object);
        string text = textAsset.text;
        string[] array = text.Replace("\r\n", "\n").Split(new char[]
        {
            '\n'
        });
        int count = array[array.Length - 1].Length == 0 ? array.Length - 1 : array.Length;
        for (int i = 0; i < count; i++)
        {
            list.Add(array[i]);
        }
        return list;
    }

    /// <summary>
    /// Loads through ResourcesManager. An empty last split piece is dropped, as in the bundle
    /// readers.
    /// </summary>
    public static List<string> ReadActionDataFromExternalResources(string readFileName)
    {
        List<string> list = new List<string>();
        UnityEngine.Object @object = SingletonClass<ResourcesManager>.GetInstance().LoadActionData(readFileName);
        if (@object == null)
        {
            Logger.Error("ReadActionDataFromExternalResources failed:" + readFileName);
            return list;
        }
        TextAsset textAsset = (TextAsset)UnityEngine.Object.Instantiate(@object);
        string text = textAsset.text;
        string[] array = text.Replace("\r\n", "\n").Split(new char[]
        {
            '\n'
        });
        int count = array[array.Length - 1].Length == 0 ? array.Length - 1 : array.Length;
        for (int i = 0; i < count; i++)
        {
            list.Add(array[i]);
        }
        return list;
    }

    public static List<string> ReadRouteDataFromExternalResources(string readFileName)
    {
        List<string> list = new List<string>();
        // Same loading and splitting as ReadActionDataFromExternalResources, only through the
        // route loader of ResourcesManager.
        UnityEngine.Object @object = SingletonClass<ResourcesManager>.GetInstance().LoadRouteData(readFileName);
        if (@object == null)
        {
            Logger.Error("ReadRouteDataFromExternalResources failed:" + readFileName);
            return list;
        }
        TextAsset textAsset = (TextAsset)UnityEngine.Object.Instantiate(@object);
        string text = textAsset.text;
        string[] array = text.Replace("\r\n", "\n").Split(new char[]
        {
            '\n'
        });
        int count = array[array.Length - 1].Length == 0 ? array.Length - 1 : array.Length;
        for (int i = 0; i < count; i++)
        {
            list.Add(array[i]);
        }
        return list;
    }

    /// <summary>
    /// Unlike the other readers, this one opens a file on disk and catches nothing, so a missing
    /// file throws to the caller. ReadLine strips line terminators, keeps blank lines and gives no
    /// extra item for a final newline: "a\n\nb\n" gives [a, "", b].
    /// </summary>
    public static List<string> ReadFileData(string readFileName)
    {
        List<string> list = new List<string>();
        using (StreamReader streamReader = new StreamReader(readFileName, new UTF8Encoding(false)))
        {
            string item = string.Empty;
            while ((item = streamReader.ReadLine()) != null)
            {
                list.Add(item);
            }
        }
        return list;
    }
}
