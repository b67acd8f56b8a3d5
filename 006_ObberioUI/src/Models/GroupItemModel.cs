/*
 * Holds one entry in a user's group list, deserialized from the user-groups endpoint. It carries
 * membership, unread count, pricing, leaderboard presence and a nested summary of the latest
 * message.
 */
using System;
using Obberio.Domain.Enums;

namespace Obberio.UI.Models;

public class GroupItemModel
{
    public string GroupId { get; set; }
    public string Name { get; set; }
    public DateTime CreatedDate { get; set; }
    public bool IsDiscoverable { get; set; }
    public GroupRestrictionType RestrictionType { get; set; }
    public DateTime? LastPictureUploadedTimestamp { get; set; }
    public int UnreadMessageCount { get; set; }
    public bool IsMember { get; set; }
    /// <summary>
    /// Null for a free group.
    /// </summary>
    public decimal? SubscriptionCharge { get; set; }
    public bool HasLeaderboard { get; set; }
    /// <summary>
    /// This can be null when the JSON omits it, because reference-type properties have no default
    /// object.
    /// </summary>
    public LastMessageModel LastMessage { get; set; } 
    
    /// <summary>
    /// The sender's first and last names are kept separately from the message body, and the
    /// timestamp may be absent.
    /// </summary>
    public class LastMessageModel
    {
        public string SenderUserId { get; set; }
        public string SenderFirstName { get; set; }
        public string SenderLastName { get; set; }
        public string Body { get; set; }
        public DateTime? Timestamp { get; set; }
    }
} 
