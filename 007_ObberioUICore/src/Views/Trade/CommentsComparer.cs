/*
 * Orders comment rows by ascending Timestamp, the same oldest-first order that LoadComments sorts
 * into.
 */
using System.Collections.Generic;

namespace Obberio.UI.Core.Views.Trade
{
    public class CommentsComparer : IComparer<CommentItemViewModel>
    {
        public int Compare(CommentItemViewModel x, CommentItemViewModel y)
        {
            return x.Timestamp.CompareTo(y.Timestamp);
        }
    }
}
