/*
 * Keeps one percent chance per attribute and rolls which attribute an action takes on. The
 * constructor makes seven entries, one per ATTRIBUTE value from 0 to 6. Initialize sets each
 * entry's base chance from the player's prefix totals. AddProbability stacks extra chance on top
 * until ClearAdditionalProbabilities zeroes it. GetInvokeAttribute sorts the entries from highest
 * to lowest total, then rolls once per entry and returns the first one that succeeds, or NORMAL if
 * every roll fails.
 */
using System.Collections.Generic;
using UnityEngine;

using Solleren.Griffon.Network;

public class AttributeProbability
{
    /// <summary>
    /// Number of entries built by the constructor, one per ATTRIBUTE value cast from the indexes 0
    /// to 6.
    /// </summary>
    private const int AttributeMax = 7;

    private class Info
    {
        public Solleren.Griffon.Network.ATTRIBUTE attribute;
        public float baseParam;
        public float addParam;

        /// <summary>
        /// Read as a percent chance against a roll from 0 to 99: base 5 plus added 10 gives 15, so
        /// 15 of the 100 possible rolls succeed.
        /// </summary>
        public float Total { get { return baseParam + addParam; } }
    }

    private List<Info> Infos;

    //----------------------------------
    public AttributeProbability()
    {
        Infos = new List<Info>(AttributeMax);
        for (int i = 0; i < AttributeMax; i++)
        {
            Info info = new Info();
            info.attribute = (Solleren.Griffon.Network.ATTRIBUTE)i;
            Infos.Add(info);
        }
    }

    public void Initialize(ref Griffon.mission_protocol.playerinformation pi, PlayerPrefixCache prefixCache)
    {
        for (int i = 0; i < AttributeMax; i++)
        {
            float param = 0.0f;
            float totalRarePrefixValue = pi.GetAllPrefixValue(Solleren.Griffon.Network.PREFIX_GROUP.WEAPON_ATTRIBUTE_RARE, i, prefixCache: prefixCache);
            float totalUltraRarePrefixValue = pi.GetAllPrefixValue(Solleren.Griffon.Network.PREFIX_GROUP.WEAPON_ATTRIBUTE_ULTRA_RARE, i, prefixCache: prefixCache);
            // Any rare or ultra-rare weapon prefix on this attribute gives a flat 5, whatever its
            // size; 0 if neither is present.
            if( totalRarePrefixValue > 0 || totalUltraRarePrefixValue > 0)
            {
                param = 5.0f;
            }

            param += pi.GetAllPrefixValue(Solleren.Griffon.Network.PREFIX_GROUP.DRESS_ATTRIBUTE_UP, i, prefixCache: prefixCache);
            float totalCubeBuffValue = pi.GetAllPrefixValue(Solleren.Griffon.Network.PREFIX_GROUP.SKILL_POINT_BUFF_ATTRIBUTE_UP, i, prefixCache: prefixCache);
            // Dress bonuses are added uncapped, but the skill-point buff is capped at 50: a buff
            // total of 70 adds only 50.
            param +=  Mathf.Min(50.0f, totalCubeBuffValue);

            SetBaseProbability((Solleren.Griffon.Network.ATTRIBUTE)i, param);
        }
    }

    private Info GetInfo(Solleren.Griffon.Network.ATTRIBUTE attribute)
    {
        // Looks entries up by value rather than by index, because GetInvokeAttribute sorts Infos
        // in place and the list order no longer matches the enum. Returns null when nothing
        // matches.
        return Infos.Find((Info obj) => { return obj.attribute == attribute; });
    }

    private void SetBaseProbability(Solleren.Griffon.Network.ATTRIBUTE attribute, float param)
    {
        Info info = GetInfo(attribute);
        if (info != null)
        {
            info.baseParam = param;
        }
    }

    public void ClearAdditionalProbabilities()
    {
        for (int i = 0; i < Infos.Count; i++)
        {
            Infos[i].addParam = 0.0f;
        }
    }

    public void AddProbability(Solleren.Griffon.Network.ATTRIBUTE attribute, float param)
    {
        Info info = GetInfo(attribute);
        if (info != null)
        {
            info.addParam += param;
        }
    }

    public Solleren.Griffon.Network.ATTRIBUTE GetInvokeAttribute()
    {
        // Sorts in place from highest to lowest Total; totals within float.Epsilon count as equal,
        // and List.Sort does not keep a fixed order for equal entries.
        Infos.Sort((Info x, Info y) => {
            if (Mathf.Abs(x.Total - y.Total) <= float.Epsilon)
            {
                return 0;
            }
            return (y.Total > x.Total) ? 1 : -1;
        });

        for (int i = 0; i < Infos.Count; i++)
        {
            Info info = Infos[i];

            // Each entry gets its own roll, so lower entries still have a chance after higher ones
            // fail: with totals 30 and 20, the first wins 30% of the time and the second 70% × 20%
            // = 14%.
            int rand = UnityEngine.Random.Range(0, 100);
            if (rand < info.Total)
            {
                return info.attribute;
            }
        }

        // Reached when every roll fails, including the case where every total is 0.
        return Solleren.Griffon.Network.ATTRIBUTE.NORMAL;
    }
}
