/*
 * Names the bundle after the BackGroundType member the id casts to, so 2 gives
 * ui/ui_background_myroom; an id outside 0 to 4 keeps its digits, so 9 gives ui/ui_background_9.
 */
using UnityEngine;

namespace Griffon.AssetBundleControl
{
    public class UIBackGroundAssetBundleControl : MultiAssetBundleControl
    {
        public enum BackGroundType
        {
            home = 0,
            camera,
            myroom,
            shop,
            eventscene,
        }

        protected override string GetAssetName(int id)
        {
            BackGroundType type = (BackGroundType)id;
            return("ui/ui_background_" + type.ToString());
        }
    }
}
