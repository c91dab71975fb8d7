namespace QuaneniaSoftware.Products.SyntaxEditor.Addons.Xml {
	using System;
	using System.Reflection;
	using Windows.ApplicationModel.Resources;

	/// <summary>
	/// Provides access to string resources associated with the current application.
	/// </summary>
	public sealed class SR : SRBase {

		// Singleton
		private static volatile SR instance;

		/// <summary>
		/// Initializes a new instance of the <see cref="SR" /> class.
		/// </summary>
		private SR() {}

		/// <summary>
		/// Gets the single instance of this class.
		/// </summary>
		private static SR Instance {
			get {
				// The instance is created lazily on first use. Every static member acts on this
				// one instance, so custom strings set through any of them are seen by all.
				if (instance == null) instance = new SR();
				return instance;
			}
		}

		/// <summary>
		/// Clears any custom strings that were added.
		/// </summary>
		public static void ClearCustomStrings() {
			Instance.ClearCustomStringsCore();
		}

		/// <summary>
		/// Determines if a custom string exists with the specified name.
		/// </summary>
		/// <param name="name">The name of the string.</param>
		/// <returns><see langword="true" /> if a custom string exists with the specified name; otherwise, <see langword="false" />.</returns>
		public static Boolean ContainsCustomString(String name) {
			return Instance.ContainsCustomStringCore(name);
		}

		/// <summary>
		/// Returns a custom string with the specified name.
		/// </summary>
		/// <param name="name">The name of the string.</param>
		/// <returns>The value of the string.</returns>
		public static String GetCustomString(String name) {
			return Instance.GetCustomStringCore(name);
		}

		/// <summary>
		/// Returns a string with the specified name.
		/// </summary>
		/// <param name="name">The name of the string.</param>
		/// <returns>A <see cref="String" /> containing the value of the resource found with the specified name.</returns>
		public static String GetString(String name) {
			// A call with only a name binds to this overload, which passes null arguments rather
			// than an empty array.
			return Instance.GetStringCore(name, null);
		}

		/// <summary>
		/// Returns a string with the specified enumerated name.
		/// </summary>
		/// <param name="name">A <see cref="SRName" /> enumerated resource name.</param>
		/// <returns>
		/// A <see cref="String" /> containing the value of the resource found with the specified name.
		/// </returns>
		public static String GetString(SRName name) {
			// The enum member's name is the resource key, so renaming an SRName member changes
			// which resource is looked up.
			return SR.GetString(name.ToString());
		}

		/// <summary>
		/// Returns a formatted string with the specified name.
		/// </summary>
		/// <param name="name">The name of the string.</param>
		/// <param name="args">The format arguments.</param>
		/// <returns>A formatted <see cref="String" /> containing the value of the resource found with the specified name.</returns>
		public static String GetString(String name, params Object[] args) {
			return Instance.GetStringCore(name, args);
		}

		/// <summary>
		/// Returns a formatted string with the specified enumerated name.
		/// </summary>
		/// <param name="name">A <see cref="SRName" /> enumerated resource name.</param>
		/// <param name="args">The format arguments.</param>
		/// <returns>
		/// A formatted <see cref="String" /> containing the value of the resource found with the specified name.
		/// </returns>
		public static String GetString(SRName name, params Object[] args) {
			// Same key rule as the non-formatted overload, with the arguments passed through
			// unchanged.
			return SR.GetString(name.ToString(), args);
		}

		/// <summary>
		/// Removes a custom string with the specified name.
		/// </summary>
		/// <param name="name">The name of the string.</param>
		public static void RemoveCustomString(String name) {
			Instance.RemoveCustomStringCore(name);
		}

		/// <summary>
		/// Gets the <see cref="Windows.ApplicationModel.Resources.ResourceLoader" /> to use for loading string resources.
		/// </summary>
		/// <value>A <see cref="Windows.ApplicationModel.Resources.ResourceLoader" />.</value>
		public override ResourceLoader ResourceLoader {
			get {
				// The resource map is named after the assembly's simple name, giving
				// "<name>/Resources", so renaming the assembly changes where strings are found. A
				// loader is requested on every access.
				String assemblyName = this.GetType().GetTypeInfo().Assembly.GetName().Name;
				return ResourceLoader.GetForViewIndependentUse(assemblyName + "/Resources");
			}
		}

		/// <summary>
		/// Sets a custom string with the specified name.
		/// </summary>
		/// <param name="name">The name of the string.</param>
		/// <param name="value">The value of the string.</param>
		public static void SetCustomString(String name, String value) {
			Instance.SetCustomStringCore(name, value);
		}
	}
}
