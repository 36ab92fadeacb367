/*
 * Base for CSV-style tables that keeps one shared instance per table type and turns text files
 * into rows for subclasses. Each Load variant picks a source and a parser. The source is a .txt
 * file under DirectoryPath, or a Unity Resources TextAsset when that path is empty or
 * LoadResources is used. ParseLine passes each row's split cells with a running count.
 * ParseFieldsAndData first reads a "##" header and passes a FieldReader per row. Subclasses
 * override the AddData that matches their parser, plus OnLoad and OnEndLoad, which bracket the
 * parsing.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// csvテーブルの基底クラス
/// </summary>
public class TableBase<T> where T : class
{
	/// <summary>
	/// Being static in a generic class, there is one slot per closed type T, so each table type
	/// holds its own instance.
	/// </summary>
	protected static T s_instance;
	protected bool isLoaded;

	protected delegate void ReadFunction(string[] lineList);

	public TableBase()
	{
	}

	static TableBase() {
	}

#region インスタンスの取得
	/// <summary>
	/// インスタンス取得
	/// </summary>
	public static T GetInstance()
	{
		return s_instance;
	}

	/// <summary>
	/// インスタンスを設定
	/// </summary>
	public static void SetInstance( T instance)
	{
		// The first instance set wins; later calls are logged and dropped until RemoveInstance
		// clears the slot.
		if( s_instance != null){
			Logger.Debug( s_instance.ToString() + " : Was created to double! Ignore.");
		} else {
			s_instance = instance;
		}
	}

	/// <summary>
	/// インスタンスを削除
	/// </summary>
	public static void RemoveInstance()
	{
		s_instance = null;
	}
#endregion

	/// <summary>
	/// テーブルのファイル名を返す設定用Method
	/// </summary>
	protected virtual string GetFileName()
	{
		// For a type Foo.BarTable the default name is Foo.BarTable, so LoadData looks for
		// Foo.BarTable.txt.
		return typeof( T).FullName;
	}

	protected virtual void OnLoad(){}

	protected virtual void OnEndLoad(){}

	/// <summary>
	/// コールバックにデータの読み込みを行う
	/// </summary>
	protected virtual void AddData( string[] lineColumn, int count)
	{
		// Runs for every row when a subclass loads through ParseLine without overriding this
		// overload; it only logs.
		Logger.Error( typeof( T).FullName + " : AddData(Line version) is enmty");
	}

	/// <summary>
	/// コールバックにデータの読み込みを行う
	/// </summary>
	protected virtual void AddData( FieldReader reader)
	{
		Logger.Error( typeof( T).FullName + " : AddData(FieldReader version) is enmty");
	}

	protected virtual string DirectoryPath()
	{
		return GlobalConstants.DOWNLOAD_DIRECTORY_PATH;
	}

	public virtual bool Load()
	{
		return LoadData( DirectoryPath(), GetFileName(), ParseLine);
	}

	public virtual bool Load( string file_name)
	{
		return LoadData(DirectoryPath(), file_name, ParseLine);
	}

	public virtual bool LoadFromField()
	{
		return LoadData( DirectoryPath(), GetFileName(), ParseFieldsAndData);
	}

	public virtual bool LoadFromField( string file_name)
	{
		return LoadData(DirectoryPath(), file_name, ParseFieldsAndData);
	}

    public bool LoadFromField(string directoryPath, string fileName) {
        return LoadData(directoryPath, fileName, ParseFieldsAndData);
    }

	public FieldReader LoadFields()
	{
		FieldReader ret = null;
		// The callback only locates the header. OnLoad, OnEndLoad and isLoaded still run as for a
		// full load. Null is returned when the file or its header is missing.
		LoadData( DirectoryPath(), GetFileName(), ((string[] lineList) => {
			uint fieldsLineNum = 0;
			ret = FieldReader.FindAndParseFields( lineList, out fieldsLineNum);
		}));
		return ret;
	}

	protected virtual string ResourcesDirectoryPath()
	{
		return "Settings/Table/";
	}

	public bool LoadResources()
	{
		return LoadResourcesData( GetFileName(), ParseLine);
	}
	
	public bool LoadResources( string file_name)
	{
		return LoadResourcesData( file_name, ParseLine);
	}

	private bool LoadData(string directory_path, string file_name, ReadFunction read_func)
	{
		// An empty directory path switches to the Resources copy of the table.
		if( string.IsNullOrEmpty( directory_path)){
			return LoadResourcesData( file_name, read_func);
		}
		if (!Directory.Exists(directory_path))
		{
			// A missing folder is created; a missing file then returns false before OnLoad runs.
			Directory.CreateDirectory(directory_path);
		}
		
		// Plain concatenation, so directory_path must end with a separator: "dl/" plus "Item"
		// gives "dl/Item.txt".
		string filePath = directory_path + file_name + ".txt";
		if (!File.Exists(filePath))
		{
			return false;
		}
		
		OnLoad();
		string[] lineList = FileUtility.ReadFileAsLineList(filePath);
		if( read_func != null){
			read_func( lineList);
		}
		// isLoaded is set only after read_func returns, so an exception while parsing leaves it
		// unchanged and skips OnEndLoad.
		isLoaded = true;

		OnEndLoad();
		Logger.Debug("TableLoad Completed: "+filePath);

		return true;
	}
	
	private bool LoadResourcesData(string file_name, ReadFunction read_func)
	{
		string file_path = ResourcesDirectoryPath() + file_name;
		// Resources paths omit the extension; by default this is "Settings/Table/" followed by the
		// file name.
		UnityEngine.Object csv_object = Resources.Load( file_path, typeof(TextAsset));
		if( csv_object == null){
			Logger.Warning( "TableRead failed:" + ToString() + " : path : " + file_path);
			return false;
		}
		var instantiated = (TextAsset)UnityEngine.Object.Instantiate( csv_object);
		if( instantiated == null){
			return false;
		}

		OnLoad();
		string copy = instantiated.text;
		// Windows line endings are normalised first so no cell keeps a trailing carriage return.
		string[] lineList = copy.Replace("\r\n", "\n").Split('\n');
		if( read_func != null){
			read_func( lineList);
		}

		OnEndLoad();
		Logger.Debug("TableLoad Completed: "+file_path);
		
		return true;
	}

	/// <summary>
	/// 行ごとに解析して、AddDataをコールする
	/// </summary>
	void ParseLine( string[] lineList)
	{
		int count = 0;
		// The last element is skipped; for text ending in a newline that element is the empty tail
		// after the final break.
		for( int i=0; i<lineList.Length-1; ++i) {
			string s = lineList[i];
			if( s.Length <= 0){
				continue;
			}
			// This also skips "##" header lines. count advances only for data rows, so
			// ["#c","1,a","","2,b",""] calls AddData(["1","a"],0) and then AddData(["2","b"],1).
			if( s.StartsWith("#")) {
				continue;
			}
			AddData( lineList[i].Split(','), count++);
		}
	}
	
	/// <summary>
	/// 行ごとに解析して、AddDataをコールする
	/// フィールド名に従った配置を反映するバージョン
	/// </summary>
	void ParseFieldsAndData( string[] lineList)
	{
		uint fieldsLineNum = 0;
		FieldReader fieldReader = FieldReader.FindAndParseFields( lineList, out fieldsLineNum);
		// Without a header line no row reaches AddData, yet the surrounding load still reports
		// success.
		if( fieldReader == null){
			return;
		}

		// Starting at the header line itself is harmless, since it begins with "#" and is skipped
		// below.
		for( uint i = fieldsLineNum; i < lineList.Length - 1; ++i) {
			string s = lineList[i];
			if( s.Length <= 0){
				continue;
			}
			if( s.StartsWith("#") || s.StartsWith("##")) {
				continue;
			}
			// The same reader is reused for every row, so AddData must copy the values it needs; a
			// stored reader would later show another row.
			fieldReader.SetLine( s.Split(','));
			AddData(fieldReader);
		}
	}
	
	/// <summary>
	/// 行中のString部分をintへパースする
	/// </summary>
	protected int Read_int( string line)
	{
		// These protected wrappers give subclasses StringParseHelper's defaults for positional
		// cells: empty gives 0 or false, and bad text is logged and gives 0 or false.
		return StringParseHelper.Read_int( line);
	}
	
	/// <summary>
	/// 行中のString部分をuintへパースする
	/// </summary>
	protected uint Read_uint( string line)
	{
		return StringParseHelper.Read_uint( line);
	}

	/// <summary>
	/// 行中のString部分をshortへパースする
	/// </summary>
	protected short Read_short( string line)
	{
		return StringParseHelper.Read_short( line);
	}
	
	/// <summary>
	/// 行中のString部分をushortへパースする
	/// </summary>
	protected ushort Read_ushort( string line)
	{
		return StringParseHelper.Read_ushort( line);
	}
	
	/// <summary>
	/// 行中のString部分をfloatへパースする
	/// </summary>
	protected float Read_float( string line)
	{
		return StringParseHelper.Read_float( line);
	}
	
	/// <summary>
	/// 行中のString部分をBoolへパースする
	/// </summary>
	protected bool Read_intbool( string line)
	{
		return StringParseHelper.Read_intbool( line);
	}
}
