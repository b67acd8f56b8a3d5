/*
 * Describes one group: identity, creation time, admin, member list, latest message and picture
 * timestamps, plus its type and restriction settings.
 */
using System;
using System.Collections.Generic;
using Obberio.Domain.Enums;

namespace Obberio.Domain.DomainEntities
{
    public class Group
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public DateTime CreateTimestamp { get; set; }

        /// <summary>
        /// The admin is held as one member object, separate from the Contacts list.
        /// </summary>
        public GroupMember Admin { get; set; }

        public string LastMessageText { get; set; }

        public DateTime? LastMessageTimestamp { get; set; }

        public string DisplayedToId { get; set; }

        /// <summary>
        /// Null until assigned.
        /// </summary>
        public List<GroupMember> Contacts { get; set; }

        public GroupType GroupType { get; set; }

        public GroupRestrictionType GroupRestrictionType { get; set; }

        /// <summary>
        /// Per-viewer flag, alongside DisplayedToId, rather than a property of the group itself.
        /// </summary>
        public bool IsSpectator { get; set; }

        public DateTime? LastPictureUploaded { get; set; }

        public DateTime? LastPictureDownloaded { get; set; }
    }
}
