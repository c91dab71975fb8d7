using System;
using System.Reflection;
using System.Resources;
using Windows.ApplicationModel.Resources;

namespace QuaneniaSoftware.Products.Text.Addons.Python {


	/// <summary>
	/// A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	public sealed class SR : SRTextBase {
		private static volatile SR instance;

		/// <summary>
		/// Initializes a new instance of the <see cref="SR"/> class.
		/// </summary>
		private SR() {
		}

		/// <summary>
		/// Gets the singleton instance.
		/// </summary>
		/// <value>The singleton <see cref="SR"/> instance.</value>
		private static SR Instance {
			// Lazy creation with no lock: two threads reading at once can each build an SR, and
			// the last write wins. The volatile field only makes the stored reference visible
			// across threads.
			get {
				if (instance == null) instance = new SR();
				return instance;
			}
		}

		/// <summary>
		/// Clears all custom strings.
		/// </summary>
		/// <seealso cref="ContainsCustomString"/>
		/// <seealso cref="GetCustomString"/>
		/// <seealso cref="RemoveCustomString"/>
		/// <seealso cref="SetCustomString"/>
		public static void ClearCustomStrings() {
			// Affects the shared instance, removing custom strings for every caller at once.
			Instance.ClearCustomStringsCore();
		}

		/// <summary>
		/// Gets a value indicating whether a custom string with the specified name exists.
		/// </summary>
		/// <para>The comparison of the <paramref name="name"/> parameter is case insensitive.</para>
		/// <param name="name">The name used to locate the custom string.</param>
		/// <returns><c>true</c> if the custom string exists; otherwise, <c>false</c>.</returns>
		/// <seealso cref="ClearCustomStrings"/>
		/// <seealso cref="GetCustomString"/>
		/// <seealso cref="RemoveCustomString"/>
		/// <seealso cref="SetCustomString"/>
		public static bool ContainsCustomString(string name) {
			// Every static entry point goes through the one shared instance, so custom strings set
			// here are seen by all callers in the process.
			return Instance.ContainsCustomStringCore(name);
		}

		/// <summary>
		/// Gets the specified custom string.
		/// </summary>
		/// <para>The comparison of the <paramref name="name"/> parameter is case insensitive.</para>
		/// <param name="name">The name used to locate the custom string.</param>
		/// <returns>If found, a <see cref="String"/> containing the custom resource string; otherwise, <c>null</c>.</returns>
		/// <seealso cref="ClearCustomStrings"/>
		/// <seealso cref="ContainsCustomString"/>
		/// <seealso cref="RemoveCustomString"/>
		/// <seealso cref="SetCustomString"/>
		public static string GetCustomString(string name) {
			return Instance.GetCustomStringCore(name);
		}

		/// <summary>
		/// Gets the specified resource string.
		/// </summary>
		/// <param name="name">The name used to locate the string resource.</param>
		/// <returns>A <see cref="String"/> containing the resource string.</returns>
		public static string GetString(string name) {
			// Passes null args so the string is returned as found, without formatting.
			return Instance.GetStringCore(name, null);
		}

		/// <summary>
		/// Gets the specified resource string.
		/// </summary>
		/// <param name="name">The <see cref="SRName"/> enumeration value representing the name used to locate the string resource.</param>
		/// <returns>A <see cref="String"/> containing the resource string.</returns>
		public static string GetString(SRName name) {
			// Looks up by the enum member's name, so renaming a member of SRName changes the
			// resource key it reads.
			return GetString(name.ToString());
		}

		/// <summary>
		/// Gets the specified resource string.
		/// </summary>
		/// <param name="name">The name used to locate the string resource.</param>
		/// <param name="args">An object array containing zero or more objects to format.</param>
		/// <returns>A <see cref="String"/> containing the resource string.</returns>
		public static string GetString(string name, params object[] args) {
			// The params array may hold zero items; formatting is left to the base class.
			return Instance.GetStringCore(name, args);
		}

		/// <summary>
		/// Gets the specified resource string.
		/// </summary>
		/// <param name="name">The <see cref="SRName"/> enumeration value representing the name used to locate the string resource.</param>
		/// <param name="args">An object array containing zero or more objects to format.</param>
		/// <returns>A <see cref="String"/> containing the resource string.</returns>
		public static string GetString(SRName name, params object[] args) {
			// As with the single-argument overload, the key is the enum member's name and the args
			// are passed through for formatting.
			return GetString(name.ToString(), args);
		}

		/// <summary>
		/// Removes the specified custom string.
		/// </summary>
		/// <para>The comparison of the <paramref name="name"/> parameter is case insensitive.</para>
		/// <param name="name">The name used to locate the custom string.</param>
		/// <seealso cref="ClearCustomStrings"/>
		/// <seealso cref="ContainsCustomString"/>
		/// <seealso cref="GetCustomString"/>
		/// <seealso cref="SetCustomString"/>
		public static void RemoveCustomString(string name) {
			Instance.RemoveCustomStringCore(name);
		}

		/// <summary>
		/// Gets the Windows 8.x <see cref="ResourceLoader"/>.
		/// </summary>
		/// <value>A <see cref="Object"/> containing the resource loader.</value>
		public override Windows.ApplicationModel.Resources.ResourceLoader ResourceLoader {
			// Builds a new loader on every read rather than caching one; callers that need one
			// loader across many lookups should hold the returned instance.
			get {
				string assemblyName = typeof(SR).GetTypeInfo().Assembly.GetName().Name;
				// The resource map name is the assembly's simple name plus "/Resources", so
				// renaming the assembly changes which resources load.
				return Windows.ApplicationModel.Resources.ResourceLoader.GetForViewIndependentUse(assemblyName + "/Resources");
			}
		}

		/// <summary>
		/// Sets the specified custom string.
		/// </summary>
		/// <para>The comparison of the <paramref name="name"/> parameter is case insensitive.</para>
		/// <param name="name">The name used to locate the custom string.</param>
		/// <param name="value">The value to assign to the custom string.</param>
		/// <seealso cref="ClearCustomStrings"/>
		/// <seealso cref="ContainsCustomString"/>
		/// <seealso cref="GetCustomString"/>
		/// <seealso cref="RemoveCustomString"/>
		public static void SetCustomString(string name, string value) {
			Instance.SetCustomStringCore(name, value);
		}
	}
}
