/*
 * Maps an id to the unpadded bundle name ui/ui_alliance_<id>, so 3 gives ui/ui_alliance_3.
 */
using UnityEngine;

namespace Griffon.AssetBundleControl
{
    public class UIAllianceImageAssetBundleControl : MultiAssetBundleControl
    {
        protected override string GetAssetName(int id)
        {
            return (string.Format("ui/ui_alliance_{0:d}", id));
        }
    }
}
