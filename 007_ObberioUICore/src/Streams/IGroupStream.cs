/*
 * Declares a group message stream: subscribe or unsubscribe for each group id, and observe
 * GroupMessage values through MessageUpdates.
 */
using System;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Core.Streams
{
    public interface IGroupStream
    {
        IObservable<GroupMessage> MessageUpdates { get; }

        Task SubscribeAsync(string groupId);

        Task UnsubscribeAsync(string groupId);
    }
}
