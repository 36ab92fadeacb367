/*
 * Pads the id to three digits, so 7 gives ui/ui_areaicon_007.
 */
using UnityEngine;

namespace Griffon.AssetBundleControl
{
    public class UIQuestAreaIconAssetBundleControl : MultiAssetBundleControl
    {
		protected override string GetAssetName(int id)
		{
			return (string.Format("ui/ui_areaicon_{0:d3}", id));
		}
    }
}
