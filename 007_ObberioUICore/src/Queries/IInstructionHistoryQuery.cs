/*
 * Declares an observable FeedEventModel history for an order or a trade, chosen by isOrder,
 * together with its execution provider.
 */
using System.Collections.Generic;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Queries
{
    public interface IInstructionHistoryQuery
    {
        System.IObservable<IEnumerable<FeedEventModel>> Get(string id, bool isOrder, string executionProvider);
    }
}
