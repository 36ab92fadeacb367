/*
 * Maps an id to the unpadded bundle name ui/ui_map_<id>, so 4 gives ui/ui_map_4.
 */
using UnityEngine;

namespace Griffon.AssetBundleControl
{
    public class UIQuestMapImageAssetBundleControl : MultiAssetBundleControl
    {
        protected override string GetAssetName(int id)
        {
            return (string.Format("ui/ui_map_{0:d}", id));
        }
    }
}
