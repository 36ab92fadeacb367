/*
 * Pads the id to three digits, so 7 gives ui/ui_areamap_007.
 */
using UnityEngine;

namespace Griffon.AssetBundleControl
{
    public class UIQuestAreaMapAssetBundleControl : MultiAssetBundleControl
    {
		protected override string GetAssetName(int id)
		{
			return (string.Format("ui/ui_areamap_{0:d3}", id));
		}
    }
}
