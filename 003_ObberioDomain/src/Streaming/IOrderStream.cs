/*
 * Raises an event that carries each order update to its handlers.
 */
using System;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain.Streaming
{
    public interface IOrderStream
    {
        event EventHandler<OrderUpdateModel> OrderUpdated;
    }
}
