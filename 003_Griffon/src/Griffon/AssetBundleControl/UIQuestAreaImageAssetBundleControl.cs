/*
 * Maps an id to the unpadded bundle name ui/ui_area_<id>, so 12 gives ui/ui_area_12.
 */
using UnityEngine;

namespace Griffon.AssetBundleControl
{
    public class UIQuestAreaImageAssetBundleControl : MultiAssetBundleControl
    {
        protected override string GetAssetName(int id)
        {
            return (string.Format("ui/ui_area_{0:d}", id));
        }
    }
}
