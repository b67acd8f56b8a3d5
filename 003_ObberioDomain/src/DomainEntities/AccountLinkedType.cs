/*
 * Only two distinct values exist: Strategy, Provider and Leader alias SignalProvider, and Follower
 * aliases Copier.
 */
namespace Obberio.Domain.DomainEntities
{
    public enum AccountLinkedType
    {
        Copier,
        SignalProvider,
        Strategy = SignalProvider,
        Follower = Copier,
        Provider = SignalProvider,
        Leader = SignalProvider
    }
}
