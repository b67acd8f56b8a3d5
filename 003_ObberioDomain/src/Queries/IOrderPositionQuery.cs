/*
 * Two overloads: one emits every order as a single collection, and the other emits one order found
 * by its id.
 */
using System;
using System.Collections.Generic;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain.Queries
{
    public interface IOrderPositionQuery
    {
        IObservable<IEnumerable<OrderModel>> Get();

        IObservable<OrderModel> Get(string orderId);
    }
}
