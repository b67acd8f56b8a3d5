/*
 * Observes a group's details by its id as a stream.
 */
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Queries;

public interface IGroupQuery
{
    IObservable<Group> GetByGroupId(string groupId);
}
