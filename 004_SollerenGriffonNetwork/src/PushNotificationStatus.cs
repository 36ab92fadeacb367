/*
 * Represents one push-notification setting, a numeric type plus an enabled flag, and maps it to
 * and from LitJson data. Create reads one object, CreateList maps each array element through
 * Create, and ToString emits the same snake_case keys.
 */
using System;
using System.Collections.Generic;
using LitJson;


namespace Solleren.Griffon.Network
{
    [Serializable]
    public class PushNotificationStatus
    {
        private Int32 _PushNotificationType;
        private bool _Enabled;
    
        public PushNotificationStatus()
        {
        }
    
    
        public Int32 PushNotificationType
        {
            get { return _PushNotificationType; }
            set { _PushNotificationType = value; }
        }
    
        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }
    
        /// <summary>
        /// Writes the keys that Create reads; for example type 3 with Enabled false gives
        /// {"push_notification_type":3,"enabled":false}.
        /// </summary>
        public override string ToString()
        {
            string[] array = new string[] {
                "\"push_notification_type\":" + PushNotificationType,
                "\"enabled\":" + (Enabled ? "true" : "false")
            };
    
            return "{" + String.Join(",", array) + "}";
        }
    
        public static PushNotificationStatus Create(JsonData jsonData)
        {
            // A null input returns null, not an empty status.
            if (jsonData == null)
            {
                return null;
            }
    
            PushNotificationStatus entity = new PushNotificationStatus();
    
            JsonData objectForPushNotificationType;
            // Missing keys keep their defaults, so an object with neither key yields type 0,
            // disabled.
            if (jsonData.TryGetValue("push_notification_type", out objectForPushNotificationType))
            {
                entity.PushNotificationType = (Int32)objectForPushNotificationType;    
            }
            JsonData objectForEnabled;
            if (jsonData.TryGetValue("enabled", out objectForEnabled))
            {
                entity.Enabled = (bool)objectForEnabled;    
            }    
    
            return entity;
        }
    
        public static List<PushNotificationStatus> CreateList(JsonData jsonData)
        {
            if (jsonData == null)
            {
                return null;
            }
    
            List<PushNotificationStatus> list = new List<PushNotificationStatus>();
            // Null elements become null list entries through Create, and an empty array gives an
            // empty list.
            for (int i = 0; i < jsonData.Count; i++)
            {
                list.Add(Create(jsonData[i]));
            }
    
            return list;
        }
    }
}
