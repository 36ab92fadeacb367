/*
 * Converts table cell text into numbers, booleans, enums, dates and display text with forgiving
 * defaults. Null or empty input yields 0, false, empty text or null. Unparseable number text is
 * logged and replaced with the same default instead of throwing. The nullable, bool and date
 * readers build on Read_int, Read_uint and Read_float, so their failures surface as that helper's
 * default and log entry.
 */
using System;
	
/// <summary>
/// 文字列パースをヘルパーするクラス
/// </summary>
public static class StringParseHelper
{
	/// <summary>
	/// 行中のString部分をintへパースする
	/// </summary>
	public static int Read_int( string line)
	{
		// Parsing uses the current culture and rejects decimals, so "1.5" or out-of-range text is
		// logged and returns 0.
		if( string.IsNullOrEmpty( line)){
			return 0;
		}
		try{
			return int.Parse(line);
		} catch { Logger.Error( string.Format( "int parse error({0:s}). for {1:s}", line, GetCallerMethodName(3))); return 0;}
	}

	/// <summary>
	/// 行中のString部分をuintへパースする
	/// </summary>
	public static uint Read_uint( string line) {
		if (string.IsNullOrEmpty (line)) {
			return 0;
		}
		try {
			return uint.Parse (line);
		} catch {
			Logger.Error (string.Format ("uint parse error({0:s}). for {1:s}", line, GetCallerMethodName (3)));
			return 0;
		}
	}

	/// <summary>
	/// 行中のString部分をulongへパースする
	/// </summary>
	public static ulong Read_ulong(string line) {
		if (string.IsNullOrEmpty (line)) {
			return 0;
		}
		try {
			return ulong.Parse (line);
		} catch {
			Logger.Error (string.Format ("uint parse error({0:s}). for {1:s}", line, GetCallerMethodName (3)));
			return 0;
		}
	}

	/// <summary>
	/// 行中のString部分をshortへパースする
	/// </summary>
	public static short Read_short( string line)
	{
		if( string.IsNullOrEmpty( line)){
			return 0;
		}
		try{
			return short.Parse(line);
		} catch { Logger.Error( string.Format( "short parse error({0:s}). for {1:s}", line, GetCallerMethodName(3))); return 0;}
	}

	/// <summary>
	/// 行中のString部分をushortへパースする
	/// </summary>
	public static ushort Read_ushort( string line)
	{
		if( string.IsNullOrEmpty( line)){
			return 0;
		}
		try{
			return ushort.Parse(line);
		} catch { Logger.Error( string.Format( "ushort parse error({0:s}). from {1:s}", line, GetCallerMethodName(3))); return 0;}
	}

	/// <summary>
	/// 行中のString部分をfloatへパースする
	/// </summary>
	public static float Read_float( string line)
	{
		if( string.IsNullOrEmpty( line)){
			return 0f;
		}
		try{
			// InvariantCulture keeps "1.5" meaning one and a half even on devices whose locale
			// uses a comma as the decimal separator.
			return float.Parse(line, System.Globalization.CultureInfo.InvariantCulture);
		} catch { Logger.Error( string.Format( "float parse error({0:s}). for {1:s}", line, GetCallerMethodName(3))); return 0f;}
	}

	/// <summary>
	/// 行中のString部分をBoolへパースする
	/// </summary>
	public static bool Read_intbool( string line)
	{
		if( string.IsNullOrEmpty( line)){
			return false;
		}
		try{
			// Read_int already catches its own errors, so "abc" gives 0 and therefore false; any
			// nonzero value is true, for example "-1".
			return Read_int( line) != 0;
		} catch { Logger.Error( string.Format( "intbool parse error({0:s}). for {1:s}", line, GetCallerMethodName(3))); return false;}
	}

	/// <summary>
	/// 行中のString部分をStringへパースする
	/// </summary>
	public static string Read_Text( string line)
	{
		if( string.IsNullOrEmpty( line)){
			return string.Empty;
		}
		// Turns the two characters backslash and n written in a cell into a real newline, so such
		// a cell displays on two lines.
		return line.Replace( "\\n", "\n");
	}

	/// <summary>
	/// 行中の String 部分を null を許容した float へパースする
	/// </summary>
	public static float? Read_Nullablefloat( string line)
	{
		if( string.IsNullOrEmpty( line)){
			return null;
		}
		try{
			// Only empty input gives null; bad text comes back as 0 from Read_float, not as null.
			return (float?)Read_float( line);
		} catch { Logger.Error( string.Format( "nullablefloat parse error({0:s}). for {1:s}", line, GetCallerMethodName(3))); return null;}
	}

	/// <summary>
	/// 行中の String 部分を null を許容した uint へパースする
	/// </summary>
	public static uint? Read_Nullableuint( string line)
	{
		if( string.IsNullOrEmpty( line)){
			return null;
		}
		try{
			// As with the float version, bad text yields 0 from Read_uint rather than null.
			return (uint?)Read_uint( line);
		} catch { Logger.Error( string.Format( "nullableuint parse error({0:s}). for {1:s}", line, GetCallerMethodName(3))); return null;}
	}

	/// <summary>
	/// 行中の String 部分を UnixTime として DateTime へパースする
	/// </summary>
	public static DateTime? Read_DateTime( string line)
	{
		if( string.IsNullOrEmpty( line)){
			return null;
		}
		try{
			// The cell is read as an integer and handed to Griffon.UnixTime.Convert; unparseable
			// text becomes 0 and is converted as such.
			return (DateTime?)Griffon.UnixTime.Convert( Read_int( line));
		} catch { Logger.Error( string.Format( "DateTime parse error({0:s}). for {1:s}", line, GetCallerMethodName(3))); return null;}
	}

	/// <summary>
	/// 行中の String 部分を DateTime へパースする
	/// </summary>
	public static DateTime? Read_CSVDateTime(string line)
	{
		if( string.IsNullOrEmpty( line)){
			return null;
		}
        DateTime result;
        // TryParse uses the current culture and returns null without logging when the text is not
        // a date.
        if (!DateTime.TryParse(line, out result)) {
            return null;
        }
		return result;
	}

	private static string GetCallerMethodName( int index)
	{
        // Supplies the caller label used in the parse error messages; it returns fixed text
        // whatever the index.
        return "Only supported in Unity Editor";
	}

	/// <summary>
	/// 文字列から Enum へパースする
	/// </summary>
	public static T? Read_EnumFromString<T>(string value, T? defaultValue) where T : struct, IConvertible
	{
		if (string.IsNullOrEmpty (value) == false) {
			foreach (var i in Enum.GetNames(typeof(T)))
			{
				// Names are matched ignoring case, so for Direction "forward" yields Forward.
				// Numeric text such as "1" matches no name and returns defaultValue.
				if (string.Equals(value, i, StringComparison.OrdinalIgnoreCase))
				{
					return (T) Enum.Parse(typeof(T), i);
				}
			}
		}
		return defaultValue;
	}
}
