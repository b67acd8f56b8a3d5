/*
 * Declares the main feed as observable lists of FeedEventModel: an initial list, a refreshed list,
 * and pages keyed by a DateTime continuation token, direction and page size.
 */
using System;
using System.Collections.Generic;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Views;

namespace Obberio.UI.Core.Queries
{
    public interface IFeedQuery
    {
        System.IObservable<List<FeedEventModel>> GetList();

        System.IObservable<List<FeedEventModel>> GetRefreshList();
        System.IObservable<List<FeedEventModel>> GetPage(DateTime continuationToken, Direction direction, int pageSize);
    }
}
