/*
 * One feed entry: when it happened, what kind of event it is, the acting user's name and photo
 * upload time, and the trade and order it carries.
 */
using System;

namespace Obberio.UI.Core.Queries
{
    public class TradeEvent
    {
        public string Id { get; set; }
        public DateTime EventTimeUtc { get; set; }
        public EventDescription EventDescription { get; set; }
        public string UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime? LastPhotoUpload { get; set; }
        public Trade Trade { get; set; }
        public Order Order { get; set; }
    }
}
