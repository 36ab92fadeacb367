/*
 * Pads the id to seven digits, so 123 gives ui/ui_minimap_0000123.
 */
using UnityEngine;

namespace Griffon.AssetBundleControl
{
    public class UIMiniMapAssetBundleControl : MultiAssetBundleControl
    {
        protected override string GetAssetName(int id)
        {
            return (string.Format("ui/ui_minimap_{0:d7}", id));
        }
    }
}
