/*
 * Reads comments for an order through the Akavache cache, keyed by the request URL, so a cached
 * result is emitted first and a fetched one follows. One path returns a page of comments filtered
 * relative to a known comment id. The other builds a summary holding the earliest and the latest
 * comment.
 */
using System;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Views;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using Akavache;
using Obberio.Infrastructure.Extensions;
using System.Linq;
using System.Reactive.Linq;
using Obberio.Domain.Enums;

namespace Obberio.UI.Queries
{
    public class OrderCommentQuery : IOrderCommentQuery
    {
        readonly IObberioHttpClientFactory obberioClientFactory;
        readonly IObjectBlobCache cache;

        public OrderCommentQuery(IObberioHttpClientFactory obberioClientFactory, IObjectBlobCache cache)
        {
            this.obberioClientFactory = obberioClientFactory;
            this.cache = cache;
        }

        public IObservable<CommentSummaryModel> GetSummaryByOrderId(string tradeId)
        {
            string uri = $"api/orders/{tradeId}/comments/summary";

            return this.cache.GetAndFetchLatest(uri, async () => await GetSummaryRemote(uri));
        }

        public IObservable<IEnumerable<CommentModel>> GetByOrderId(string tradeId, string executionProvider,
            string lastCommentId = null, Direction direction = Direction.Up, int numInPage = 10000)
        {
            // With the default numInPage, up to 10000 comments are requested in a single page.
            string uri = $"api/orders/{tradeId}/comments?$top={numInPage}&executionProvider={executionProvider}";
            // Up selects comments whose Id is below lastCommentId and Down those above it; the
            // clause is added only when lastCommentId is set.
            string op = direction == Direction.Up ? "lt" : "gt";

            if(!string.IsNullOrEmpty(lastCommentId))
                uri += $"&$filter=Id {op} '{lastCommentId}'";

            return this.cache.GetAndFetchLatest(uri, async () => await GetCommentsRemote(uri));
        }
        
        private async Task<CommentSummaryModel> GetSummaryRemote(string uri)
        {
            using HttpResponseMessage response = await this.obberioClientFactory.Create().GetAsync(uri);
            response.EnsureSuccessStatusCode();
            
            // Sorting by Timestamp makes the first element the earliest comment and the last the
            // newest.
            CommentModel[] array = (await response.ToArrayObject<CommentModel[]>()).OrderBy(c => c.Timestamp).ToArray();
            CommentModel first = array.FirstOrDefault();
            // With one comment, mostRecent is null; with several it is the newest comment
            // after ordering.
            CommentModel mostRecent = array.Except(new List<CommentModel> { first }).LastOrDefault();
            
            // With no comments, both FirstComment and MostRecentComment are null.
            return new CommentSummaryModel
            {
                FirstComment = first,
                MostRecentComment = mostRecent
            };
        }
        
        private async Task<IEnumerable<CommentModel>> GetCommentsRemote(string uri)
        {
            using HttpResponseMessage response = await this.obberioClientFactory.Create().GetAsync(uri);
            return await response.ToArrayObject<List<CommentModel>>();
        }
    }
    
    /// <summary>
    /// Summary returned by GetSummaryByOrderId; either member can be null when the order has too
    /// few comments.
    /// </summary>
    public class CommentSummaryModel
    {
        public CommentModel FirstComment { get; set; }
        public CommentModel MostRecentComment { get; set; }
    }
}
