/*
 * Feed event that adds a media token and a media type string.
 */
namespace Obberio.UI.Core.Models
{
    public class MediaFeedEventModel : FeedEventModel
    {
        public string MediaToken { get; set; }
        public string MediaType { get; set; }
    }
}
