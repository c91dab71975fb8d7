using System.Linq;
using System.Reflection;
using Windows.ApplicationModel.Resources;

namespace QuaneniaSoftware.Products.Text.Addons.JavaScript {
	/// <summary>
	/// Static facade whose members all forward to one shared instance, so custom strings set
	/// through it apply to every caller in the process.
	/// </summary>
	public sealed class SR : SRTextBase {
    
    private static volatile SR instance;
    
    /// <summary>
    /// Private so that only the Instance property creates the object.
    /// </summary>
    private SR() { }

    private static SR Instance {
      get {
        // Created lazily on first use of any static member rather than at type load.
        if (instance == null) {
          instance = new SR();
        }
        return instance;
      }
    }

    /// <summary>
    /// Clears any custom string definitions.
    /// </summary>
    public static void ClearCustomStrings() {
      Instance.ClearCustomStringsCore();
    }

    /// <summary>
    /// Determines whether a custom string exists for the specified name.
    /// </summary>
    /// <returns>
    /// <c>true</c> if the name exists; otherwise, <c>false</c>.
    /// </returns>
    public static bool ContainsCustomString(string name) {
      return Instance.ContainsCustomStringCore(name);
    }
    
    /// <summary>
    /// Returns the customized string for the specified name.
    /// </summary>
    /// <returns>
    /// A <see cref="string"/>.
    /// </returns>
    public static string GetCustomString(string name) {
      return Instance.GetCustomStringCore(name);
    }

    /// <summary>
    /// Returns the localized value of the Resource for the caller's current culture.
    /// </summary>
    /// <param name="name">The name of the resource to retrieve.</param>
    /// <returns>
    /// A <see cref="string"/>.
    /// </returns>
    public static string GetString(string name) {
      return Instance.GetStringCore(name, null);
    }
    
    /// <summary>
    /// Returns the localized value of the Resource for the caller's current culture.
    /// </summary>
    /// <param name="name">The name of the resource to retrieve.</param>
    /// <returns>
    /// A <see cref="string"/>.
    /// </returns>
    public static string GetString(SRName name) {
      // The enum member name is used as the resource key, so renaming an SRName member breaks its
      // lookup unless the resource is renamed too.
      return GetString(name.ToString());
    }
    
    /// <summary>
    /// Returns the localized value of the Resource for the caller's current culture using the specified arguments.
    /// </summary>
    /// <param name="name">The name of the resource to retrieve.</param>
    /// <param name="args">The values to be passed to <see cref="string.Format(string, object[])"/>.</param>
    /// <returns>
    /// A <see cref="string"/>.
    /// </returns>
    public static string GetString(string name, params object[] args) {
      return Instance.GetStringCore(name, args);
    }
    
    /// <summary>
    /// Returns the localized value of the Resource for the caller's current culture using the specified arguments.
    /// </summary>
    /// <param name="name">The name of the resource to retrieve.</param>
    /// <param name="args">The values to be passed to <see cref="string.Format(string, object[])"/>.</param>
    /// <returns>
    /// A <see cref="string"/>.
    /// </returns>
    public static string GetString(SRName name, params object[] args) {
      // Same key rule as the enum overload; the arguments are passed through unchanged for
      // formatting.
      return GetString(name.ToString(), args);
    }
    
    /// <summary>
    /// Removes a custom string.
    /// </summary>
    /// <param name="name">The name of the string to remove.</param>
    public static void RemoveCustomString(string name) {
      Instance.RemoveCustomStringCore(name);
    }

    /// <summary>
    /// Gets the loader for retrieving resources.
    /// </summary>
    /// <returns>
    /// The <see cref="ResourceLoader"/> instance.
    /// </returns>
    public override ResourceLoader ResourceLoader {
      get {
        // The resource map path is built from the assembly's simple name plus "/Resources", so
        // renaming the assembly changes where strings are looked up. This is recomputed on every
        // access.
        string assemblyName = this.GetType().GetTypeInfo().Assembly.GetName().Name;
        // The view-independent loader is not tied to a window, so lookups work without a current
        // view.
        return ResourceLoader.GetForViewIndependentUse(assemblyName + "/Resources");
      }
    }

    /// <summary>
    /// Sets the value of a custom string.
    /// </summary>
    /// <param name="name">The name associated with the string.</param>
    /// <param name="value">The value of the string.</param>
    /// <remarks>
    /// Custom strings are managed separately from the resource strings and are useful for scenarios where you need
    /// to alter existing resources strings, or if you are hosting something that requires string resources at runtime.
    /// </remarks>
    public static void SetCustomString(string name, string value) {
      // Stored on the shared instance, so the override stays in effect until it is removed or
      // cleared.
      Instance.SetCustomStringCore(name, value);
    }
	}
}
