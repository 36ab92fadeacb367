/*
 * Maps an id to the unpadded bundle name ui/ui_npc_<id>, so 8 gives ui/ui_npc_8.
 */
using UnityEngine;

namespace Griffon.AssetBundleControl
{
    public class UINpcAssetBundleControl : MultiAssetBundleControl
    {
		protected override string GetAssetName(int id)
		{
            return (string.Format("ui/ui_npc_{0:d}", id));
		}
    }
}
