/*
 * Pads the id to eight digits, so 42 gives ui/ui_description_00000042.
 */
using UnityEngine;

namespace Griffon.AssetBundleControl
{
    public class UIDescriptionAssetBundleControl : MultiAssetBundleControl
    {
        protected override string GetAssetName(int id)
        {
            return (string.Format("ui/ui_description_{0:d8}", id));
        }
    }
}
