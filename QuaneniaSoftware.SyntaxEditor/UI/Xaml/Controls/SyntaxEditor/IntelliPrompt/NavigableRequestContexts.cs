namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;

	///////////////////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Provides predefined navigable request contexts.
	/// </summary>
	public static class NavigableRequestContexts {

		#region Private Members

		private static INavigableRequestContext navigableSymbolSelector;

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the predefined <see cref="INavigableRequestContext"/> for a navigable symbol selector.
		/// </summary>
		/// <remarks>
		/// Tags with a navigable symbol selector tag may alter their behavior based on this
		/// request context.  Most notably, they may look up additional detailed information
		/// to display in non-partial sorted/grouped completion lists.
		/// </remarks>
		public static INavigableRequestContext NavigableSymbolSelector {
			get {
				// The context is created on first read, and every later read returns that same
				// instance.
				if (navigableSymbolSelector == null)
					navigableSymbolSelector = new NavigableRequestContext("NavigableSymbolSelector");
				return navigableSymbolSelector;
			}
		}

		#endregion

	}

}
