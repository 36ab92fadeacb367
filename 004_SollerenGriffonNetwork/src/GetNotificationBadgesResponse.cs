/*
 * Serializable holder for a list of NotificationBadge entries; the list stays null until something
 * assigns it.
 */
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
    [System.Serializable]
    public class GetNotificationBadgesResponse
    {
        public List<NotificationBadge> Badges;
    }
}
