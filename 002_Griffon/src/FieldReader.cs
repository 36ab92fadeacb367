/*
 * Maps column names from a table header line to their positions, then reads and writes cells of
 * the current row by name. FindAndParseFields finds the header, ReadField fills the name-to-index
 * dictionary, and SetLine points the reader at one row's split cells. The Read_ and SetLineData
 * methods look up a column index and convert the cell text through StringParseHelper. The reader
 * holds only one row at a time, so SetLine must come before any Get, Read or SetLineData call, and
 * each later SetLine replaces the previous row.
 */
using System;
using System.Collections.Generic;
	
/// <summary>
/// TableのField用Reader
/// </summary>
public class FieldReader
{
	/// <summary>
	/// Column name to zero-based position; empty header cells get no entry but still advance the
	/// position.
	/// </summary>
	private Dictionary<string,int> dic = new Dictionary<string, int>();
	const int INVALID_FIELD_INDEX = -1;
	private string[] lineCode;
	/// <summary>
	/// Index of the last header cell, blank ones included; stays -1 until ReadField runs.
	/// </summary>
	private int m_maxColIndex = INVALID_FIELD_INDEX;

	public FieldReader()
	{
	}
	
	
	/// <summary>
	/// 有効なフィールドか
	/// </summary>
	public bool IsValidField()
	{
		return dic.Count != 0;
	}
	
	/// <summary>
	/// フィールドを読み込む
	/// </summary>
	public void ReadField( string[] fieldLine)
	{
		int index = 0;
		foreach(var i in fieldLine){
			if( i.Length != 0){
				// Dictionary.Add throws on a repeated name, so a header with two equal column
				// names, or a second ReadField call on the same reader, fails here. For the header
				// "##id,,name" the entries are "##id" at 0 and "name" at 2, and m_maxColIndex
				// becomes 2.
				dic.Add( i, index);
			}
			index++;
		}
		m_maxColIndex = index - 1;
	}
	
	/// <summary>
	/// 現在処理中の行
	/// </summary>
	public void SetLine( string[] _lineCode)
	{
		lineCode = _lineCode;
	}

	/// <summary>
	/// 現在処理中の行を返す
	/// </summary>
	public string[] GetLine()
	{
		return lineCode;
	}

	public string[] GetOrderedFields()
	{
		if (m_maxColIndex < 0) {
			return null;
		}
		Dictionary<string, int>.KeyCollection keys = dic.Keys;
		Dictionary<string, int>.KeyCollection.Enumerator enumerator = keys.GetEnumerator ();
		string[] ordered = new string[m_maxColIndex + 1];
		while (enumerator.MoveNext ()) {
            int index = 0;
            dic.TryGetValue( enumerator.Current, out index );
            // Each name lands in its own column slot; slots of blank header cells stay null, so
            // "##id,,name" gives ["##id", null, "name"].
            ordered [index] = enumerator.Current;
		}
		return ordered;
	}

    public void SetLineData<T>(string fieldName, T data) {
        // An unknown name is logged by GetFieldIndex and resolves to -1, so the indexed write
        // below throws.
        SetLineData<T>( GetFieldIndex( fieldName), data);
	}
	
	public void SetLineData( string fieldName, bool data) {
        SetLineData( GetFieldIndex( fieldName), data);
	}

    public void SetLineData(string fieldName, System.DateTime data) {
        SetLineData( GetFieldIndex( fieldName), data);
    }
	
    public void SetLineData<T>(int fieldIndex, T data) {
		lineCode[ fieldIndex] = data.ToString();
	}

	/// <summary>
	/// Booleans are stored as "1" or "0", the form Read_intbool and Read_bool read back; for a bool
	/// argument this overload is chosen over the generic one.
	/// </summary>
	public void SetLineData( int fieldIndex, bool data) {
		lineCode[ fieldIndex] = data ? "1" : "0";
	}

	public void SetLineData( int fieldIndex, System.DateTime data) {
		// The value is truncated to int and stored as decimal text, which matches Read_DateTime
		// reading the cell back with Read_int.
		int unixTime = (int)Griffon.UnixTime.DateTime2UnixTime( data);
		lineCode[ fieldIndex] = unixTime.ToString();
	}

	/// <summary>
	/// フィールド名から列のインデックスを取得する
	/// </summary>
	public int GetFieldIndex( string key)
	{
		int index;
		if( !dic.TryGetValue( key, out index)){
			Logger.Error( string.Format( "Table column not found! : {0}", key));
			return INVALID_FIELD_INDEX;
		}
		return index;
	}

	/// <summary>
	/// TableのString項目を取得する
	/// </summary>
	public string Get( string key)
	{
		int index = GetFieldIndex( key);
		if( index == INVALID_FIELD_INDEX) {
			// A missing column reads as empty text, which the Read_ helpers turn into 0, false,
			// empty text or null. The current row must have at least index+1 cells.
			return string.Empty;
		}
		return lineCode[ index];
	}
	
	/// <summary>
	/// TableのField数を返す
	/// </summary>
	public uint GetNumFields()
	{
		return (uint)dic.Count;
	}

	/// <summary>
	/// テーブルのフィールドを探してパースする
	/// </summary>
	public static FieldReader FindAndParseFields( string[] lineList, out uint fieldsLineNum)
	{
		// Only the first non-empty line starting with "##" counts, and the final element of
		// lineList is never examined. The "##" prefix stays part of the first column's name.
		for( uint i = 0; i < lineList.Length - 1; ++i){
			string s = lineList[ i];
			if( s.Length <= 0){
				continue;
			}
			if( s.StartsWith( "##")){
				FieldReader rv = new FieldReader();
				rv.ReadField( s.Split(','));
				fieldsLineNum = i;
				return rv;
			}
		}
		fieldsLineNum = 0;
		return null;
	}
	
	/// <summary>
	/// int項目を読み取る
	/// </summary>
	public int Read_int( string key)
	{
		return StringParseHelper.Read_int(Get(key));
	}
	
	/// <summary>
	/// uint項目を読み取る
	/// </summary>
	public uint Read_uint( string key)
	{
		return StringParseHelper.Read_uint(Get(key));
	}

	/// <summary>
	/// short項目を読み取る
	/// </summary>
	public short Read_short( string key)
	{
		return StringParseHelper.Read_short(Get(key));
	}
	
	/// <summary>
	/// ushort項目を読み取る
	/// </summary>
	public ushort Read_ushort( string key)
	{
		return StringParseHelper.Read_ushort(Get(key));
	}
	
	/// <summary>
	/// float項目を読み取る
	/// </summary>
	public float Read_float( string key)
	{
		return StringParseHelper.Read_float(Get(key));
	}
	
	/// <summary>
	/// int値をbool項目として読み取る
	/// </summary>
	public bool Read_intbool( string key)
	{
		return StringParseHelper.Read_intbool(Get(key));
	}
	
	/// <summary>
	/// bool項目を読み取る
	/// </summary>
	public bool Read_bool(string key) {
		string value = Get(key);
		if( value.Length == 0){
			return false;
		}
		try {
			return int.Parse( value) != 0;
		} catch {
			Logger.Warning( "old bool format : " + key + "(" + value + ")");
			// Text such as "True" or "false" is accepted by bool.Parse; any other text still
			// throws from here.
			return bool.Parse( value);
		}
	}
	
	/// <summary>
	/// 文字列項目を読み取る
	/// </summary>
	public string Read_Text( string key)
	{
		return StringParseHelper.Read_Text(Get(key));
	}

	/// <summary>
	/// DateTime項目を読み取る
	/// </summary>
	public System.DateTime? Read_DateTime( string key)
	{
		return StringParseHelper.Read_DateTime(Get(key));
	}
	
	public T? Read_EnumFromString<T>( string key, T? defaultValue) where T : struct, IConvertible
	{
		return StringParseHelper.Read_EnumFromString<T>( Read_Text( key), defaultValue);
	}

	/// <summary>
	/// null を許容した uint 項目を読み取る
	/// </summary>
	public uint? Read_Nullableuint( string key)
	{
		return StringParseHelper.Read_Nullableuint(Get(key));
	}
}
