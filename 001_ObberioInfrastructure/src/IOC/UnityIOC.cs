/*
 * Holds one process-wide Unity container in a static field. Every read and write through Container
 * takes the same lock, and Configure swaps in a fresh, empty container.
 */
using Unity;
using Unity.Lifetime;

namespace Obberio.Infrastructure.IOC
{
    public static class UnityIOC
    {
        private static volatile object synclock = new object();

        private static IUnityContainer container;

        public static IUnityContainer Container
        {
            get
            {
                lock (synclock)
                {
                    return container;
                }
            }

            set
            {
                lock (synclock)
                {
                    container = value;
                }
            }
        }

        public static void Configure()
        {
            // Registrations made on the previous container are not carried over to the new one.
            Container = new UnityContainer();
        }
    }
}
