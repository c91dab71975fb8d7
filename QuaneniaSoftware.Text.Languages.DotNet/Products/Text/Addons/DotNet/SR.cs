using System.Reflection;
using Assembly = System.Reflection.Assembly;

namespace QuaneniaSoftware.Products.Text.Addons.DotNet
{
	/// <summary>Encapsulates a set of string resources.</summary>
	public sealed class SR : SRTextBase
	{
		/// <summary>
		/// Shared instance behind the static members; it is created on first use by the Instance
		/// getter.
		/// </summary>
		private static volatile SR instance;

		// Constructors

		private SR()
		{
		}

		// Static Properties

		private static SR Instance
		{
			get
			{
				// Created lazily, so nothing is built until a static member is first called.
				if (instance == null)
					instance = new SR();
				return instance;
			}
		}

		// Static Methods

		/// <summary>Clears all custom strings. Usually used only when freeing managed code resources in a long-running application.</summary>
		public static void ClearCustomStrings()
		{
			Instance.ClearCustomStringsCore();
		}

		/// <summary>Returns a value indicating whether a custom string has been specified for the specified name.</summary>
		public static bool ContainsCustomString(string name)
		{
			return Instance.ContainsCustomStringCore(name);
		}

		/// <summary>Retrieves the formatted, custom string for the specified name.</summary>
		public static string GetCustomString(string name)
		{
			return Instance.GetCustomStringCore(name);
		}

		/// <summary>Retrieves the string for the specified name.</summary>
		public static string GetString(string name)
		{
			// A null argument array is passed so the string is returned without formatting
			// arguments.
			return GetString(name, null);
		}

		/// <summary>Retrieves the string for the specified name.</summary>
		public static string GetString(SRName name)
		{
			// The enum member name is used as the resource key, so renaming an SRName member
			// changes which resource is looked up.
			return GetString(name.ToString());
		}

		/// <summary>Retrieves the formatted string for the specified name.</summary>
		public static string GetString(string name, params object[] args)
		{
			return Instance.GetStringCore(name, args);
		}

		/// <summary>Retrieves the formatted string for the specified name.</summary>
		public static string GetString(SRName name, params object[] args)
		{
			return GetString(name.ToString(), args);
		}

		/// <summary>Removes the custom string for the specified name.</summary>
		public static void RemoveCustomString(string name)
		{
			Instance.RemoveCustomStringCore(name);
		}

		// Public Instance Properties

		/// <summary>Gets the resource loader.</summary>
		public override global::Windows.ApplicationModel.Resources.ResourceLoader ResourceLoader
		{
			get
			{
				// The resource map is named after this assembly, so the lookup follows the
				// assembly name, for example "MyAssembly/Resources".
				var name = this.GetType().GetTypeInfo().Assembly.GetName().Name;
				return global::Windows.ApplicationModel.Resources.ResourceLoader.GetForViewIndependentUse(name + "/Resources");
			}
		}

		// Static Methods

		/// <summary>Associates a custom string with the specified name.</summary>
		public static void SetCustomString(string name, string value)
		{
			Instance.SetCustomStringCore(name, value);
		}
	}
}
