using System;
using Obberio.UI.Core.Queries;

namespace Obberio.UI.Core.Models
{
    /// <summary>
    /// One event of a feed or a group's messages; FeedEventConverter picks the subtype from the
    /// keys present.
    /// </summary>
    public class FeedEventModel
    {
        public string Id { get; set; }
        public DateTime EventTimeUtc { get; set; }
        public EventDescription EventDescription { get; set; }
        public string UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FullName => $"{FirstName} {LastName}".Trim();
        public DateTime? LastPhotoUpload { get; set; }
    }
}
