/*
 * Describes one member of a group: identity, role, read position, unread count and per-member
 * settings.
 */
using System;
using Obberio.Domain.Enums;

namespace Obberio.Domain.DomainEntities
{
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

        /// <summary>
        /// Defaults to true, so a new member counts as demo unless this is set to false.
        /// </summary>
        public bool IsDemo { get; set; } = true;

        public int UnreadCount { get; set; }

        /// <summary>
        /// Stored separately from Role, so the two are not kept in step by this class.
        /// </summary>
        public bool IsGroupAdmin { get; set; }
    }
}
