/*
 * Holds the settings returned by the call: two bonus ratios, a threshold list, two flags and a
 * list of SettingInfo key, type and value entries.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network
{
    public class SettingsResponse
    {
        public int SameBonusRatio;
        public int MaterialBonusRatio;
        public List<int> ConnectionThreshold;
        public bool LinkableToTnk;
        public bool Maintenance;
        public List<SettingInfo> SettingInfos;
    }
}
