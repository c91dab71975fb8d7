// Stand-in for the maker's WPF theme manager (QuaneniaSoftware.Windows.Themes.ThemeManager), which no registry serves:
// it records the registered theme catalogs and the current theme name; it restyles nothing.
using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Windows.Themes {
	/// <summary>
	/// Holds the current theme of the application.
	/// </summary>
	public static class ThemeManager {

		private static readonly List<Type> registeredCatalogTypes = new List<Type>();
		private static string currentTheme;
		private static int updateCount;

		/// <summary>
		/// Gets or sets whether the native Windows themes may be used where a catalog has no style.
		/// </summary>
		public static bool AreNativeThemesEnabled { get; set; }

		/// <summary>
		/// Gets or sets the name of the current theme.
		/// </summary>
		public static string CurrentTheme {
			get { return currentTheme; }
			set { currentTheme = value; }
		}

		/// <summary>
		/// Starts a batch of changes.
		/// </summary>
		public static void BeginUpdate() {
			updateCount++;
		}

		/// <summary>
		/// Ends a batch of changes.
		/// </summary>
		public static void EndUpdate() {
			if (updateCount > 0) updateCount--;
		}

		internal static void RegisterCatalog(Type catalogType) {
			if (!registeredCatalogTypes.Contains(catalogType)) registeredCatalogTypes.Add(catalogType);
		}

	}
}
