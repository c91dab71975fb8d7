using System;
using System.Collections.Generic;
using System.Globalization;
using Windows.ApplicationModel.Resources;

namespace QuaneniaSoftware.Products {

	/// <summary>
	/// Provides the base class for the string-table classes (<c>SR</c>) of the product assemblies.
	/// </summary>
	/// <remarks>
	/// A string is looked up first among the custom strings that the application set, then in the
	/// string resources that the <see cref="ResourceLoader"/> of the subclass loads.
	/// </remarks>
	public abstract class SRBase {

		private readonly Dictionary<string, string> customStrings = new Dictionary<string, string>();

		/// <summary>
		/// Clears any custom strings that were added.
		/// </summary>
		protected void ClearCustomStringsCore() {
			lock (this.customStrings) {
				this.customStrings.Clear();
			}
		}

		/// <summary>
		/// Determines if a custom string exists with the specified name.
		/// </summary>
		/// <param name="name">The name of the string.</param>
		/// <returns><see langword="true" /> if a custom string exists with the specified name; otherwise, <see langword="false" />.</returns>
		protected bool ContainsCustomStringCore(string name) {
			lock (this.customStrings) {
				return this.customStrings.ContainsKey(name);
			}
		}

		/// <summary>
		/// Returns a custom string with the specified name.
		/// </summary>
		/// <param name="name">The name of the string.</param>
		/// <returns>The value of the string; or <see langword="null"/> if no custom string has the name.</returns>
		protected string GetCustomStringCore(string name) {
			lock (this.customStrings) {
				string value;
				return this.customStrings.TryGetValue(name, out value) ? value : null;
			}
		}

		/// <summary>
		/// Returns a string with the specified name, formatted with the specified arguments.
		/// </summary>
		/// <param name="name">The name of the string.</param>
		/// <param name="args">The format arguments; or <see langword="null"/> to return the string unformatted.</param>
		/// <returns>The custom string with the name if one was set; otherwise the string resource with the name.</returns>
		protected string GetStringCore(string name, object[] args) {
			string value;
			lock (this.customStrings) {
				this.customStrings.TryGetValue(name, out value);
			}
			if (value == null)
				value = this.ResourceLoader.GetString(name);

			if ((args != null) && (args.Length > 0) && (value != null))
				return String.Format(CultureInfo.CurrentCulture, value, args);
			return value;
		}

		/// <summary>
		/// Removes a custom string with the specified name.
		/// </summary>
		/// <param name="name">The name of the string.</param>
		protected void RemoveCustomStringCore(string name) {
			lock (this.customStrings) {
				this.customStrings.Remove(name);
			}
		}

		/// <summary>
		/// Gets the <see cref="Windows.ApplicationModel.Resources.ResourceLoader" /> to use for loading string resources.
		/// </summary>
		/// <value>A <see cref="Windows.ApplicationModel.Resources.ResourceLoader" />.</value>
		public abstract ResourceLoader ResourceLoader { get; }

		/// <summary>
		/// Sets a custom string with the specified name, which takes the place of the string resource with that name.
		/// </summary>
		/// <param name="name">The name of the string.</param>
		/// <param name="value">The value of the string.</param>
		protected void SetCustomStringCore(string name, string value) {
			lock (this.customStrings) {
				this.customStrings[name] = value;
			}
		}

	}

}
