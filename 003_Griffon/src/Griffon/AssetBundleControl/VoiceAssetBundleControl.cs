/*
 * Files each bundle under the folder id/10000, so 12345678 gives voice/1234/vo_12345678.
 */
using UnityEngine;

namespace Griffon.AssetBundleControl
{
    public class VoiceAssetBundleControl : MultiAssetBundleControl
    {
		protected override string GetAssetName(int id)
		{
            return (string.Format("voice/{0:d4}/vo_{1:d8}", id/10000, id));
		}
    }
}
