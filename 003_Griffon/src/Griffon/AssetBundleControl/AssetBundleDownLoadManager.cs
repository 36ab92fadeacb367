/*
 * Turns numeric asset ids into zero-padded bundle paths. Each subclass overrides GetAssetName of
 * MultiAssetBundleControl for BGM, effect and equipment effect bundles.
 */
using UnityEngine;
using System.Linq; /* for popular method */
using System.Collections.Generic;
using Griffon.Models;
using MultipleAssetBundleDownloadTask = System.Collections.Generic.List<Griffon.AssetBundleControl.MultiAssetBundleControl>;
using MultipleAssetBundleDownloadList = System.Collections.Generic.List<System.Collections.Generic.List<Griffon.AssetBundleControl.MultiAssetBundleControl>>;

namespace Griffon.AssetBundleControl
{
    /// <summary>
    /// BGM AssetBundle ダウンロード管理.
    /// </summary>
    public class BgmAssetBundleControl : MultiAssetBundleControl
    {
        protected override string GetAssetName(int id)
        {
            // Example: id 7 becomes "bgm/bgm_0007".
            return string.Format("bgm/bgm_{0:d4}", id);
        }
    }

    /// <summary>
    /// FX AssetBundle ダウンロード管理.
    /// </summary>
    public class FxAssetBundleControl : MultiAssetBundleControl
    {
        /// <summary>
        /// idを種相当のAssetIDに変換.
        /// </summary>
        public static int ConvIDtoAssetID(int id)
        {
            // 種ごとにフォルダ分けのため.
            return id / 1000;
        }

        protected override string GetAssetName(int id)
        {
            // The id is split into a type and a four-digit number. For example, 123456 gives type
            // 12 and number 3456, so "fx/fx_12_3456"; ConvIDtoAssetID would give 123 for the same
            // id.
            int type = id / 10000;
            int number = id % 10000;
            return string.Format("fx/fx_{0:d2}_{1:d4}", type, number);
        }
    }

    public class EquipmentFxAssetBundleControl : MultiAssetBundleControl
    {
        /// <summary>
        /// ファイルパスを生成する.
        /// </summary>
        public static string GetAssetBundlePath(int id)
        {
            // Same split as effect ids: 20015 gives "chara/player/itemfx/fx_02_0015".
            int type = id / 10000;
            int number = id % 10000;

            // No.には type が付いているため.
            return string.Format("chara/player/itemfx/fx_{0:d2}_{1:d4}", type, number);
        }

        protected override string GetAssetName(int id)
        {
            return GetAssetBundlePath(id);
        }
    }
}
