/*
 * Discover categories without a JSON converter attribute; Unsupported is declared first, so
 * default(DiscoverItemType) is Unsupported.
 */
namespace Obberio.UI.Models;

public enum DiscoverItemType
{
    Unsupported,
    Spotlight,
    FavouriteSignals,
    ObberioSignals,
    GlobalSignals,
    TopFreeSignals,
    NewSignalProviders,
    HighRisk,
    MediumRisk,
    LowRisk,
    Strategies
}
