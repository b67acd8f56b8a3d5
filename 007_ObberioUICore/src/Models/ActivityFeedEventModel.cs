/*
 * Feed event that adds an activity type and an associated user's ID.
 */
namespace Obberio.UI.Core.Models
{
    public class ActivityFeedEventModel : FeedEventModel
    {
        public ActivityType ActivityType { get; set; }
        public string AssociatedUserId { get; set; }
    }
}
