/*
 * Groups production resource ids into shared bundles. Several ids map to one name, such as all
 * four gacha ids to ui/ui_production_gacha and all four alliance ids to ui/ui_production_alliance.
 * Ids that share a name share one cached bundle and one download, and unloading any one of them
 * unloads it for all.
 */
using UnityEngine;
using Game.NewResources;

namespace Griffon.AssetBundleControl
{
    public class UIProductionAssetBundleControl : MultiAssetBundleControl
    {
        /// <summary>
        /// Casts the id to ResourceID and returns the bundle suffix for the listed cases.
        /// </summary>
        private string GetBundleName(int id)
        {
            switch((ResourceID)id)
            {
                case ResourceID.SynthesisProduction:         return("synthesis");
                case ResourceID.GachaProduction:             return("gacha");
                case ResourceID.GachaProduction_Rare:        return("gacha");
                case ResourceID.GachaProduction_Premium:     return("gacha");
                case ResourceID.GachaProduction_Event:       return("gacha");
                case ResourceID.ViewTheTowerProduction:      return("viewthetower");
                case ResourceID.GuildBattleProduction:       return("guildbattle");
                case ResourceID.EvolutionProduction:         return("itemevolution");
                case ResourceID.GuildQuestProduction:        return("guildquest");
                case ResourceID.EventQuestProduction:        return("eventquest");
                case ResourceID.EventMonsterProduction:      return("eventmonster");
                case ResourceID.Alliance1Production:         return("alliance");
                case ResourceID.Alliance2Production:         return("alliance");
                case ResourceID.Alliance3Production:         return("alliance");
                case ResourceID.AllianceBackGroundProduction:return("alliance");
                case ResourceID.SPQuestProduction1:          return("spquest1");
                case ResourceID.SPQuestProduction2:          return("spquest2");
                case ResourceID.UpdateProduction:            return("update");
            }

            // Every unlisted id gets the bare name ui/ui_production_ with no suffix, so all such
            // ids share that one cache entry.
            return(string.Empty);
        }

        protected override string GetAssetName(int id)
        {
            return("ui/ui_production_" + GetBundleName(id));
        }
    }
}
