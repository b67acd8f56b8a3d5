/*
 * Exposes one read-only feature flag, EnableForceOpenToggle.
 */
namespace Obberio.UI.Core
{
    public interface IFeatureToggles
    {
        bool EnableForceOpenToggle { get; }

    }
}
