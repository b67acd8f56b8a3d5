using Unity;

namespace Obberio.UI.Shared.Bootstrap
{
    /// <summary>
    /// Registrations the platform heads share, made after the platform's own and before the core's.
    /// </summary>
    public static class SharedBootstrapper
    {
        public static void Bootstrap(IUnityContainer container)
        {
        }
    }
}
