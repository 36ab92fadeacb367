/*
 * Maps an id to se/se_ plus at least two digits, so 7 gives se/se_07; ConvIDtoAssetID uses integer
 * division, so 1234567 gives 12.
 */
using UnityEngine;

namespace Griffon.AssetBundleControl {
    public class SeAssetBundleControl : MultiAssetBundleControl {
        public static int ConvIDtoAssetID(int id) {
            return(id/100000);
        }

        protected override string GetAssetName(int id) {
            return(string.Format("se/se_{0:d2}", id));
        }
    }
}
