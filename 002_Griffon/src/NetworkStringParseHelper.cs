/*
 * Converts text fields from network data into game enums. Job, gender and stacked item code come
 * back as null when the text doesn't parse. Attribute falls back to NORMAL and logs any non-empty
 * text it can't parse.
 */
using Solleren.Griffon.Network;
using System;

public static class NetworkStringParseHelper
{
    public static JOB? Read_Job(string line)
    {
        try
        {
            // Enum.Parse is case-sensitive and also accepts numeric text, even a number with no
            // named member. Null or unknown text throws, and the catch turns that into null.
            return (JOB)Enum.Parse(typeof(JOB), line);
        }
        catch
        {
            return null;
        }
    }

    public static GENDER? Read_Gender(string line)
    {
        try
        {
            return (GENDER)Enum.Parse(typeof(GENDER), line);
        }
        catch
        {
            return null;
        }
    }
    public static ATTRIBUTE Read_Attribute(string line) {
        // Null or empty text gives NORMAL without logging; only non-empty text that fails to parse
        // is logged.
        if (string.IsNullOrEmpty(line))
        {
            return ATTRIBUTE.NORMAL;
        }
        try{
            return (ATTRIBUTE)Enum.Parse(typeof(ATTRIBUTE), line);
        }catch{
            Logger.Error("Attribute parse error " + line);
            return ATTRIBUTE.NORMAL;
        }
    }

    public static STACKED_ITEM_CODE? Read_StackedItemCode(string line)
    {
        // Empty text is rejected before parsing, so only non-empty text can reach the exception
        // path.
        if (string.IsNullOrEmpty(line))
        {
            return null;
        }
        try
        {
            return (STACKED_ITEM_CODE)Enum.Parse(typeof(STACKED_ITEM_CODE), line);
        }
        catch
        {
            return null;
        }
    }
}
