/*
 * Names the bundle after the Parts member the id casts to, so 13 gives ui/ui_parts_quest.
 */
using UnityEngine;

namespace Griffon.AssetBundleControl
{
    public class UIPartsAssetBundleControl : MultiAssetBundleControl
    {
        /// <summary>
        /// Member names, with their spelling, become bundle names, and their order sets their ids
        /// from 0, so renaming or reordering members changes which bundle an id loads.
        /// </summary>
        public enum Parts
        {
            battle = 0,
            battleresult,
            canpaign,
            character,
            compose,
            guild,
            home,
            info,
            itemdetail,
            itemicon,
            loginbonus,
            lot,
            option,
            quest,
            skill,
            chatroom,
        }

        protected override string GetAssetName(int id)
        {
            Parts parts = (Parts)id;
            return("ui/ui_parts_" + parts.ToString());
        }
    }
}
