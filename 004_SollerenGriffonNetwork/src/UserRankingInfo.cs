/*
 * Holds one user's ranking entry as six plain properties, filled from LitJson data and written
 * back as text. Create copies each known key that is present and leaves the rest at their
 * defaults; CreateList applies Create to every element of an array in order. ToString writes the
 * same six keys that Create reads, so the two agree on field names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;

namespace Solleren.Griffon.Network
{
///<summary>
///ユーザランキング情報
///</summary>
[Serializable]
public class UserRankingInfo
{

    /// <summary>
    /// The backing fields start at 0 or null, and Create leaves them so for any key the JSON lacks.
    /// </summary>
    private int m_UserId;
    private string m_Name;
    private int m_Ranking;
    private int m_Comparison;
    private int m_AllianceCode;
    private int m_Point;


    ///<summary>ユーザID</summary>
    public int UserId
    {
        get { return m_UserId; }
        set { m_UserId = value; }
    }


    ///<summary>名前</summary>
    public string Name
    {
        get { return m_Name; }
        set { m_Name = value; }
    }


    ///<summary>順位</summary>
    public int Ranking
    {
        get { return m_Ranking; }
        set { m_Ranking = value; }
    }


    public int Comparison
    {
        get { return m_Comparison; }
        set { m_Comparison = value; }
    }


    public int AllianceCode
    {
        get { return m_AllianceCode; }
        set { m_AllianceCode = value; }
    }


    ///<summary>ポイント</summary>
    public int Point
    {
        get { return m_Point; }
        set { m_Point = value; }
    }




    /// <summary>
    /// Builds a JSON-like string by hand; the name is escaped, so a quote in it keeps the
    /// JSON valid.
    /// </summary>
    public override string ToString()
    {
        // The numbers are written as bare digits, so a Ranking of 3 gives "ranking":3; only the
        // name goes through JsonData, so it comes out quoted and escaped, with a null Name written
        // as an empty string.
        string[] array = new string[]
        {
            "\"userId\":" + this.UserId.ToString(),
            "\"name\":" + new JsonData(this.Name ?? "").ToJson(),
            "\"ranking\":" + this.Ranking.ToString(),
            "\"comparison\":" + this.Comparison.ToString(),
            "\"allianceCode\":" + this.AllianceCode.ToString(),
            "\"point\":" + this.Point.ToString()
        };
        return "{" + string.Join(",", array) + "}";
    }

    /// <summary>
    /// Returns null for null input. Each key is copied only when TryGetValue finds it, so an object
    /// holding just userId and point yields Name null and Ranking, Comparison and AllianceCode 0.
    /// </summary>
    public static UserRankingInfo Create(JsonData jsonData)
    {
        if (jsonData == null)
        {
            return null;
        }
        UserRankingInfo result = new UserRankingInfo();
        JsonData jsonData2;
        if (jsonData.TryGetValue("userId", out jsonData2))
        {
            result.UserId = (int)jsonData2;
        }
        JsonData jsonData3;
        if (jsonData.TryGetValue("name", out jsonData3))
        {
            result.Name = (string)jsonData3;
        }
        JsonData jsonData4;
        if (jsonData.TryGetValue("ranking", out jsonData4))
        {
            result.Ranking = (int)jsonData4;
        }
        JsonData jsonData5;
        if (jsonData.TryGetValue("comparison", out jsonData5))
        {
            result.Comparison = (int)jsonData5;
        }
        JsonData jsonData6;
        if (jsonData.TryGetValue("allianceCode", out jsonData6))
        {
            result.AllianceCode = (int)jsonData6;
        }
        JsonData jsonData7;
        if (jsonData.TryGetValue("point", out jsonData7))
        {
            result.Point = (int)jsonData7;
        }
        return result;
    }

    /// <summary>
    /// Returns null for null input, but an empty array gives an empty list; any element the indexer
    /// returns as null becomes a null entry, since Create returns null for it.
    /// </summary>
    public static List<UserRankingInfo> CreateList(JsonData jsonData)
    {
        if (jsonData == null)
        {
            return null;
        }
        List<UserRankingInfo> list = new List<UserRankingInfo>();
        for (int i = 0; i < jsonData.Count; i++)
        {
            list.Add(UserRankingInfo.Create(jsonData[i]));
        }
        return list;
    }

}
}
