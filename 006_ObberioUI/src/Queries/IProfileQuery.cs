/*
 * Observes the ProfileModel for an integer profile id as an IObservable stream.
 */
using System;
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Queries;

public interface IProfileQuery
{
    IObservable<ProfileModel> Get(int profileId);
}
