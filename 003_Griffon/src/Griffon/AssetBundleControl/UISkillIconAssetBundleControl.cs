/*
 * Maps an id to the unpadded bundle name ui/ui_skillicon_<id>, so 31 gives ui/ui_skillicon_31.
 */
using UnityEngine;

namespace Griffon.AssetBundleControl
{
    public class UISkillIconAssetBundleControl : MultiAssetBundleControl
    {
        protected override string GetAssetName(int id)
        {
            return (string.Format("ui/ui_skillicon_{0:d}", id));
        }
    }
}
