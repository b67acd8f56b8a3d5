/*
 * Feed event that adds the text of a comment.
 */
namespace Obberio.UI.Core.Models
{
    public class CommentFeedEventModel : FeedEventModel
    {
        public string Text { get; set; }
    }
}
