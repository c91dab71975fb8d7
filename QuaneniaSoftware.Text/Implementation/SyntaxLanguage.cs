using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Implementation {

	/// <summary>
	/// Represents a syntax language: a key and a registry of the services that give the language its features.
	/// </summary>
	/// <remarks>
	/// Services are registered under a service type, usually the interface through which they are found
	/// (<c>RegisterService&lt;IParser&gt;(parser)</c>); <see cref="GetAllServiceTypes"/> lists the types in the order of
	/// registration. The registry may be read and changed from several threads.
	/// </remarks>
	public class SyntaxLanguage : ISyntaxLanguage {

		private static SyntaxLanguage plainText;

		private readonly object syncRoot = new object();
		private readonly Dictionary<object, object> services = new Dictionary<object, object>();
		private readonly List<object> serviceTypes = new List<object>();

		/// <summary>
		/// Initializes a new instance of the <c>SyntaxLanguage</c> class.
		/// </summary>
		/// <param name="key">The key that identifies the language.</param>
		public SyntaxLanguage(string key) {
			if (key == null)
				throw new ArgumentNullException("key");
			this.Key = key;
		}

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region PUBLIC PROCEDURES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Returns the types under which services are registered, in the order of registration.
		/// </summary>
		/// <returns>The types under which services are registered.</returns>
		public IEnumerable<object> GetAllServiceTypes() {
			lock (syncRoot) {
				return serviceTypes.ToArray();
			}
		}

		/// <summary>
		/// Returns the service registered under the specified service type.
		/// </summary>
		/// <param name="serviceType">The service type, usually a <see cref="Type"/>.</param>
		/// <returns>The service, if one is registered; otherwise, <see langword="null"/>.</returns>
		public object GetService(object serviceType) {
			if (serviceType == null)
				throw new ArgumentNullException("serviceType");

			lock (syncRoot) {
				object service;
				return (services.TryGetValue(serviceType, out service) ? service : null);
			}
		}

		/// <summary>
		/// Returns the service registered under the type <typeparamref name="T"/>.
		/// </summary>
		/// <typeparam name="T">The service type.</typeparam>
		/// <returns>The service, if one is registered; otherwise, <see langword="null"/>.</returns>
		public T GetService<T>() where T : class {
			return this.GetService(typeof(T)) as T;
		}

		/// <summary>
		/// Gets the key that identifies the language.
		/// </summary>
		/// <value>The key that identifies the language.</value>
		public string Key { get; private set; }

		/// <summary>
		/// Gets the plain text language, which has no services.
		/// </summary>
		/// <value>The plain text language.</value>
		public static SyntaxLanguage PlainText {
			get {
				if (plainText == null)
					plainText = new SyntaxLanguage("PlainText");
				return plainText;
			}
		}

		/// <summary>
		/// Registers a service under the type <typeparamref name="T"/>, replacing any service registered under it;
		/// a <see langword="null"/> service removes the registration.
		/// </summary>
		/// <typeparam name="T">The service type.</typeparam>
		/// <param name="service">The service.</param>
		public void RegisterService<T>(T service) where T : class {
			if (service == null) {
				this.UnregisterService<T>();
				return;
			}

			lock (syncRoot) {
				if (!services.ContainsKey(typeof(T)))
					serviceTypes.Add(typeof(T));
				services[typeof(T)] = service;
			}
		}

		/// <summary>
		/// Returns the key of the language.
		/// </summary>
		/// <returns>The key of the language.</returns>
		public override string ToString() {
			return this.Key;
		}

		/// <summary>
		/// Removes the service registered under the type <typeparamref name="T"/>.
		/// </summary>
		/// <typeparam name="T">The service type.</typeparam>
		public void UnregisterService<T>() where T : class {
			lock (syncRoot) {
				if (services.Remove(typeof(T)))
					serviceTypes.Remove(typeof(T));
			}
		}

		#endregion

	}

}
