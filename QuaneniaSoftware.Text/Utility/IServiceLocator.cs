using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Utility {

	/// <summary>
	/// Provides the base requirements for an object that holds services keyed by their service type.
	/// </summary>
	public interface IServiceLocator {

		/// <summary>
		/// Returns the types under which services are registered, in the order of registration.
		/// </summary>
		/// <returns>The types under which services are registered.</returns>
		IEnumerable<object> GetAllServiceTypes();

		/// <summary>
		/// Returns the service registered under the specified service type.
		/// </summary>
		/// <param name="serviceType">The service type, usually a <see cref="System.Type"/>.</param>
		/// <returns>The service, if one is registered; otherwise, <see langword="null"/>.</returns>
		object GetService(object serviceType);

		/// <summary>
		/// Returns the service registered under the type <typeparamref name="T"/>.
		/// </summary>
		/// <typeparam name="T">The service type.</typeparam>
		/// <returns>The service, if one is registered; otherwise, <see langword="null"/>.</returns>
		T GetService<T>() where T : class;

		/// <summary>
		/// Registers a service under the type <typeparamref name="T"/>, replacing any service registered under it;
		/// a <see langword="null"/> service removes the registration.
		/// </summary>
		/// <typeparam name="T">The service type.</typeparam>
		/// <param name="service">The service.</param>
		void RegisterService<T>(T service) where T : class;

		/// <summary>
		/// Removes the service registered under the type <typeparamref name="T"/>.
		/// </summary>
		/// <typeparam name="T">The service type.</typeparam>
		void UnregisterService<T>() where T : class;

	}

}
