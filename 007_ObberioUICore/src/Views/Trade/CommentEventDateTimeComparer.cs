/*
 * Orders comment items by Timestamp so that earlier comments sort first.
 */
using System;
using System.Collections.Generic;

namespace Obberio.UI.Core.Views.Trade
{
    public class CommentEventDateTimeComparer : IComparer<CommentItemViewModel>
    {
        public int Compare(CommentItemViewModel a, CommentItemViewModel b)
        {
            return DateTime.Compare(a.Timestamp, b.Timestamp);
        }
    }
}
