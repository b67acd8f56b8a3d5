using System;
using System.Collections.Generic;

namespace Obberio.UI.Core.Views.Activity.Feed
{
    public class EventDateTimeComparer : IComparer<BaseFeedItemViewModel>
    {
        public int Compare(BaseFeedItemViewModel a, BaseFeedItemViewModel b)
        {
            // Newest event first, as the feed lists show them.
            return DateTime.Compare(b.EventTimeUtc, a.EventTimeUtc);
        }
    }
}
