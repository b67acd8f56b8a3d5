/*
 * Describes one member of a chat group: identity, role, join date, last read message, unread
 * count, and subscription, notification and view preferences.
 */
using System;

namespace Obberio.Domain.DomainEntities.GroupChat
{
    using System.Diagnostics.CodeAnalysis;

    using Obberio.Domain.Enums;

    public class GroupMember
    {
        public string UserId { get; set; }

        public string LastReadMessageId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public DateTime? JoinDate { get; set; }

        public GroupRole Role { get; set; }

        public DateTime? LastPhotoUploaded { get; set; }

        public bool HasSubscription { get; set; }

        public bool HasNotifications { get; set; }

        public bool ViewAdminOnly { get; set; }

        public int UnreadCount { get; set; }

        /// <summary>
        /// Defaults to true, which matches the isDemo default of the parameterised DeUserCompact
        /// constructor.
        /// </summary>
        public bool IsDemo { get; set; } = true;
    }
}
