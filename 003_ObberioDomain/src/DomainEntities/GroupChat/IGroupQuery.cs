/*
 * Looks up a group by its id and delivers it through an observable.
 */
using System;

namespace Obberio.Domain.DomainEntities.GroupChat
{
    public interface IGroupQuery
    {
        IObservable<Group> GetByGroupId(string groupId);
    }
}
