/*
 * Declares the markets a user has traded as an observable sequence of MarketTradedModel, looked up
 * by user id or by user name.
 */
using System.Collections.Generic;
using Obberio.Domain;

namespace Obberio.UI.Core.Queries
{
    public interface IMarketsTradedHistoryQuery
    {
        System.IObservable<IEnumerable<MarketTradedModel>> GetByUserId(string userId);
        System.IObservable<IEnumerable<MarketTradedModel>> GetByUserName(string userName);
    }
}
