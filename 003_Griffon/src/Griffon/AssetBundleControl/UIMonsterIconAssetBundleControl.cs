/*
 * Maps every id to the single bundle ui/ui_monster, so all ids share it.
 */
using UnityEngine;

namespace Griffon.AssetBundleControl
{
    public class UIMonsterIconAssetBundleControl : MultiAssetBundleControl
    {
		protected override string GetAssetName(int id)
		{
            return ("ui/ui_monster");
		}
    }
}
