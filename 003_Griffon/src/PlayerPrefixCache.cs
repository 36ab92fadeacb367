/*
 * Lazily resolves and keeps prefix table parameters per equipment position and prefix slot, so
 * repeated stat lookups over a player's equipment reach the table once per slot.
 */
using GriffonData;
using Griffon.Models;
using Solleren.Griffon.Network;

public class PlayerPrefixCache
{
    private CacheInfo[][] caches = new CacheInfo[35][];

    public PlayerPrefixCache()
    {
    }

    public PlayerPrefixCache(Griffon.mission_protocol.equip_item_struct[] items)
    {
        Initialize(items);
    }

    public void Initialize(Griffon.mission_protocol.equip_item_struct[] items)
    {
        // Reads one items entry per cache row, so items needs at least 35 elements, each with a
        // non-null prefix array.
        for (int i = 0; i < caches.Length; i++)
        {
            caches[i] = new CacheInfo[items[i].prefix.Length];
            for (int j = 0; j < caches[i].Length; j++)
            {
                caches[i][j] = new CacheInfo();
                caches[i][j].prefix = items[i].prefix[j];
            }
        }
    }

    public PrefixParam GetPrefixParam(int position, int index)
    {
        CacheInfo cache = caches[position][index];
        // A null lookup result is not kept, so a missing table entry is looked up again on every
        // call.
        if (cache.param == null) {
            cache.param = PrefixTableHelper.GetPrefixParam(
                (int)cache.prefix.masterid, (int)cache.prefix.level);
        }
        return cache.param;
    }

    private class CacheInfo
    {
        public Griffon.mission_protocol.prefix_struct prefix;
        public PrefixParam param;
    }
}
