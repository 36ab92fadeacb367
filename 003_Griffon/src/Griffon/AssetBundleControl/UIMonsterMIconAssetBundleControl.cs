/*
 * Appends the id as a path segment, so 5 gives ui/ui_monster_m/5.
 */
using UnityEngine;

namespace Griffon.AssetBundleControl
{
    public class UIMonsterMIconAssetBundleControl : MultiAssetBundleControl
    {
		protected override string GetAssetName(int id)
		{
            return ("ui/ui_monster_m/" + id);
		}
    }
}
