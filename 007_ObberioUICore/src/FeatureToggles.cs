namespace Obberio.UI.Core
{
    /// <summary>
    /// The app's feature flags. The force-open option (a new position beside an opposite one) is
    /// off: the app's settings name no such feature.
    /// </summary>
    public class FeatureToggles : IFeatureToggles
    {
        public bool EnableForceOpenToggle => false;
    }
}
