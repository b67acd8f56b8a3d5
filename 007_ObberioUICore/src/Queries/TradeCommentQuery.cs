/*
 * Loads a trade's comments and a summary of its first and latest comment from the web API. Each
 * public method builds a request URI that doubles as the Akavache cache key: GetAndFetchLatest
 * emits any cached value first, then runs the remote fetch, stores its result and emits it as
 * well. The private fetchers create a new HTTP client per call, throw on a non-success status, and
 * parse the body into comment models.
 */
using Akavache;
using Obberio.Domain.Extensions;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Views;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Obberio.UI.Queries;

namespace Obberio.UI.Core.Queries
{
    public class TradeCommentQuery : ITradeCommentQuery
    {
        private readonly IObberioHttpClientFactory obberioClientFactory;
        private readonly IObjectBlobCache cache;

        public TradeCommentQuery(IObberioHttpClientFactory obberioClientFactory, IObjectBlobCache cache)
        {
            this.obberioClientFactory = obberioClientFactory;
            this.cache = cache;
        }

        public IObservable<CommentSummaryModel> GetSummaryByTradeId(string tradeId)
        {
            var uri = $"api/trades/{tradeId}/comments/summary";
            return cache.GetAndFetchLatest(uri, async () => await GetSummaryRemote(uri));
        }

        /// <summary>
        /// Pages by comment ID: with lastCommentId "c5", Up appends "&amp;$filter=Id lt 'c5'" and
        /// Down appends "&amp;$filter=Id gt 'c5'". Without it, no filter is added and up to
        /// numInPage comments come back, 10000 by default. Each distinct set of arguments is cached
        /// under its own key.
        /// </summary>
        public IObservable<IEnumerable<CommentModel>> GetByTradeId(string tradeId, string executionProvider, string lastCommentId = null, Direction direction = Direction.Up, int numInPage = 10000)
        {
            var uri = $"api/trades/{tradeId}/comments?$top={numInPage}&executionProvider={executionProvider}";
            var order = direction == Direction.Up ? "lt" : "gt";
            if (!string.IsNullOrEmpty(lastCommentId))
            {
                uri += $"&$filter=Id {order} '{lastCommentId}'";
            }
            return cache.GetAndFetchLatest(uri, async () => await GetCommentsRemote(uri));
        }

        /// <summary>
        /// Summary holds the earliest comment and the newest; with one comment MostRecentComment is
        /// null, with none both are null.
        /// </summary>
        private async Task<CommentSummaryModel> GetSummaryRemote(string uri)
        {
            using (var response = await obberioClientFactory.Create().GetAsync(uri))
            {
                // A non-success status throws here, so no summary is built or cached from an error
                // body.
                response.EnsureSuccessStatusCode();
                // Null comments and comments with no timestamp sort as DateTime.MinValue, ahead of
                // all others.
                var orderedComments = (await response.ToArrayObject<CommentModel[]>())
                    .OrderBy(c => c?.Timestamp ?? DateTime.MinValue).ToArray();
                var first = orderedComments.FirstOrDefault();
                // Except drops every comment equal to first and yields the rest, so last is the
                // newest remaining item.
                var lastlist = orderedComments.Except(new List<CommentModel> { first });
                var last = lastlist.LastOrDefault();
                return new CommentSummaryModel
                {
                    FirstComment = first,
                    MostRecentComment = last,
                };
            }
        }

        private async Task<IEnumerable<CommentModel>> GetCommentsRemote(string uri)
        {
            using (var response = await obberioClientFactory.Create().GetAsync(uri))
            {
                response.EnsureSuccessStatusCode();
                return await response.ToArrayObject<List<CommentModel>>();
            }
        }
    }
}
