/*
 * Declares an observable comment summary and an observable comment list for each order; when only
 * the ids are given, the list defaults to no lastCommentId, Direction.Up and 10000 per page.
 */
using System;
using System.Collections.Generic;
using Obberio.UI.Core.Views;
using Obberio.UI.Queries;

namespace Obberio.UI.Core.Queries
{
    public interface IOrderCommentQuery
    {
        IObservable<CommentSummaryModel> GetSummaryByOrderId(string orderId);
        System.IObservable<IEnumerable<CommentModel>> GetByOrderId(string orderId, string executionProvider, string lastCommentId = null, Direction direction = Direction.Up, int numInPage = 10000);
    }
}
