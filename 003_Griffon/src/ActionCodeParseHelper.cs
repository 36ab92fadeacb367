/// <summary>
/// Reads the columns of one split text row by index while tolerating rows that are too short. Get
/// returns null for any index at or past the end, so Read_Nullablestring yields null and
/// Read_string yields an empty string. Each typed reader passes the possibly-null text on to
/// StringParseHelper. Read_bool reads the column as an integer-coded flag through Read_intbool.
/// </summary>
public class ActionCodeParseHelper
{
    private string[] codes;
    private int codeCount;

    public ActionCodeParseHelper(string[] _codes)
    {
        codes = _codes;
        codeCount = _codes.Length;
    }

    private string Get(int index)
    {
        // Only the upper bound is checked, so a negative index still throws.
        if (index >= codeCount)
            return null;
        return codes[index];
    }

    public string Read_Nullablestring(int index)
    {
        string value = Get(index);
        return value;
    }

    public string Read_string(int index)
    {
        string value = Get(index);
        if (value == null)
        {
            return string.Empty;
        }
        return value;
    }

    public int Read_int(int index)
    {
        return StringParseHelper.Read_int(Get(index));
    }

    public uint Read_uint(int index)
    {
        return StringParseHelper.Read_uint(Get(index));
    }

    public short Read_short(int index)
    {
        return StringParseHelper.Read_short(Get(index));
    }

    public ushort Read_ushort(int index)
    {
        return StringParseHelper.Read_ushort(Get(index));
    }

    public float Read_float(int index)
    {
        return StringParseHelper.Read_float(Get(index));
    }

    public bool Read_bool(int index)
    {
        return StringParseHelper.Read_intbool(Get(index));
    }

    public float? Read_Nullablefloat(int index)
    {
        return StringParseHelper.Read_Nullablefloat(Get(index));
    }


}
