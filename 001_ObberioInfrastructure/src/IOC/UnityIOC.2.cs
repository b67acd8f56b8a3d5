namespace Obberio.Infrastructure.IOC
{
	using Unity;

	/// <summary>
	/// Holds the shared IOC container.
	/// </summary>
	public static class UnityIOC
	{
		/// <summary>
		/// Gets or sets the container.
		/// </summary>
		/// <value>
		/// The container.
		/// </value>
		public static IUnityContainer Container
		{
			// Reads and writes share one lock, so a container swapped by Configure is seen whole
			// by other threads.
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

		/// <summary>
		/// Configures this instance.
		/// </summary>
		public static void Configure()
		{
			// Replaces any previous container, dropping all earlier registrations.
			Container = new UnityContainer();
		}

		private static IUnityContainer container;

		private static volatile object synclock = new object();
	}
}
