/*
 * Describes a chat group: its identity, admin and members, last message summary, group type and
 * restriction, leaderboard and spectator flags, and picture upload and download times.
 */
using System;
using System.Collections.Generic;

namespace Obberio.Domain.DomainEntities.GroupChat
{
    using Obberio.Domain.Enums;

    public class Group
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Description { set; get; }

        /// <summary>
        /// Not nullable, so an unset group reads DateTime.MinValue here.
        /// </summary>
        public DateTime CreateTimestamp { get; set; }

        public GroupMember Admin { get; set; }

        public string LastMessageText { get; set; }

        public DateTime? LastMessageTimestamp { get; set; }

        public string DisplayedToId { get; set; }

        /// <summary>
        /// Stays null until it is assigned, because no list is created by default.
        /// </summary>
        public List<GroupMember> Contacts { get; set; }

        public GroupType GroupType { get; set; }

        public GroupRestrictionType GroupRestrictionType { get; set; }

        public bool HasLeaderboard { get; set; }

        public bool IsSpectator { get; set; }

        public DateTime? LastPictureUploaded { get; set; }

        public DateTime? LastPictureDownloaded { set; get; }
    }
}
