/*
 * Declares observables for the full notification list and for a summary, both typed by classes
 * nested in NotificationListQuery.
 */
using System.Collections.Generic;
using Obberio.Domain.DomainEntities.GroupChat.Interfaces;

namespace Obberio.UI.Core.Queries
{
    public interface INotificationListQuery
    {
        System.IObservable<IEnumerable<NotificationListQuery.NotificationItem>> Get();
        System.IObservable<NotificationListQuery.NotificationSummary> GetSummary();
    }
}
