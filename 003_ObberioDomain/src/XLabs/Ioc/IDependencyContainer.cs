namespace XLabs.Ioc
{
	/// <summary>
	/// Dependency Container interface.
	/// </summary>
	public interface IDependencyContainer
	{
		/// <summary>
		/// Registers the type to be persisted as a single instance for all future access requests.
		/// </summary>
		/// <typeparam name="T">The Type used for dependency resolution lookup index.</typeparam>
		/// <param name="instance">The instance used for dependency injection.</param>
		/// <returns>The dependency container manager, allowing you to easily chain invocations.</returns>
		IDependencyContainer RegisterSingle<T>(T instance) where T : class;

		/// <summary>
		/// Registers the type as a multiple instance objects.
		/// </summary>
		/// <typeparam name="T">The Type used for dependency resolution lookup index.</typeparam>
		/// <typeparam name="TImpl">The implementor Type to return in the event of a T request.</typeparam>
		/// <returns>The dependency container manager, allowing you to easily chain invocations.</returns>
		IDependencyContainer RegisterMulti<T, TImpl>() where T : class where TImpl : class, T;

		/// <summary>
		/// Registers the type to be persisted as a single instance for all future access requests.
		/// </summary>
		/// <typeparam name="T">The Type used for dependency resolution lookup index.</typeparam>
		/// <typeparam name="TImpl">The implementor Type to return in the event of a T request.</typeparam>
		/// <returns>The dependency container manager, allowing you to easily chain invocations.</returns>
		IDependencyContainer RegisterSingle<T, TImpl>() where T : class where TImpl : class, T;

		/// <summary>
		/// Registers the type to be persisted as a single instance for all future access requests.
		/// </summary>
		/// <typeparam name="T">The Type for the implementation of the type.</typeparam>
		/// <param name="type">The type used for dependency resolution lookup index.</param>
		/// <returns>The dependency container manager, allowing you to easily chain invocations.</returns>
		IDependencyContainer RegisterSingle<T>(System.Type type) where T : class;

		/// <summary>
		/// Registers the type as a multiple instance objects.
		/// </summary>
		/// <param name="type">The Type used for dependency resolution lookup index.</param>
		/// <param name="impl">The implementor Type to return in the event of a T request.</param>
		/// <returns>The dependency container manager, allowing you to easily chain invocations.</returns>
		IDependencyContainer RegisterMulti(System.Type type, System.Type impl);

		/// <summary>
		/// Registers the type to be persisted as a single instance for all future access requests.
		/// </summary>
		/// <param name="type">The Type used for dependency resolution lookup index.</param>
		/// <param name="impl">The implementor Type to return in the event of a T request.</param>
		/// <returns>The dependency container manager, allowing you to easily chain invocations.</returns>
		IDependencyContainer RegisterSingle(System.Type type, System.Type impl);
	}
}
