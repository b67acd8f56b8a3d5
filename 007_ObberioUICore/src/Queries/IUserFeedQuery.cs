/*
 * Declares one user's feed as observable FeedEventModel lists: an initial list, a refreshed list,
 * and pages from a DateTime token and direction; unlike IFeedQuery, no page size is passed.
 */
using System;
using System.Collections.Generic;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Views;

namespace Obberio.UI.Core.Queries
{
    public interface IUserFeedQuery
    {
        System.IObservable<List<FeedEventModel>> GetList(string userId);

        System.IObservable<List<FeedEventModel>> GetRefreshList(string userId);
        System.IObservable<List<FeedEventModel>> GetPage(string userId, DateTime continuationToken, Direction direction);
    }
}
