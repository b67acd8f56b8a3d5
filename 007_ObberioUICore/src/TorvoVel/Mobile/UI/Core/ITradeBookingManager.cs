/*
 * Declares async Init and Clear, and exposes PositionUpdates as an IObserver, so callers push
 * BookedTrade values into it rather than subscribe to it.
 */
using System;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;

namespace TorvoVel.Mobile.UI.Core
{
    public interface ITradeBookingManager
    {
        IObserver<BookedTrade> PositionUpdates { get; }
        Task Init();
        Task Clear();
    }
}
