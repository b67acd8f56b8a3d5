using System;

namespace Obberio.Infrastructure.IOC
{
	public interface IContainerService
	{
		void Init();
		/// <summary>
		/// Sets up services for the chosen execution provider, separately from Init.
		/// </summary>
		void InitExecutionProvider();

		T Resolve<T>()
			where T : class;

		/// <summary>
		/// Resolves the specified service.
		/// </summary>
		/// <param name="type">The type to resolve.</param>
		/// <returns>
		/// The instance of the requested service
		/// </returns>
		object Resolve(Type type);

		/// <summary>
		/// Clears the container's state.
		/// </summary>
		void Clear();
	}
}
