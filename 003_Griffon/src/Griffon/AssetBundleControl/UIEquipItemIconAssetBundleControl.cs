/*
 * Maps an id to the unpadded bundle name ui/ui_equip_itemicon_tex_<id>, so 15 gives
 * ui/ui_equip_itemicon_tex_15.
 */
using UnityEngine;

namespace Griffon.AssetBundleControl
{
    public class UIEquipItemIconAssetBundleControl : MultiAssetBundleControl
    {
        protected override string GetAssetName(int id)
        {
            return (string.Format("ui/ui_equip_itemicon_tex_{0:d}", id));
        }
    }
}
