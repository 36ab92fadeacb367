/*
 * Holds shared path strings: a download folder under Unity's temporary cache, the master-tables
 * folder, the Griffon data asset path given both with and without its .bytes extension, and a
 * string-table path without an extension.
 */
using UnityEngine;

public static class GlobalConstants
{
	public static readonly string DOWNLOAD_DIRECTORY_PATH = Application.temporaryCachePath + "/Download/";
	public static readonly string GRIFFON_DATA_PATH = "Assets/ExternalResources/Masters/GriffonData.bytes";
	public static readonly string GRIFFON_DATA_PATH_NO_EXT = "Assets/ExternalResources/Masters/GriffonData";
	public static readonly string MASTER_TABLES_PATH = "Assets/ExternalResources/Masters/";
	public static readonly string RESOURCES_STRING_TABLE_PATH_NO_EXT = "Settings/Table/StringTable";
}
