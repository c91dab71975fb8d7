namespace QuaneniaSoftware.Text.Parsing.Implementation {

	/// <summary>
	/// Holds the <see cref="IParseRequestDispatcher"/> that runs the parse requests of the application.
	/// </summary>
	/// <remarks>
	/// No dispatcher is set by default; callers then parse on the calling thread. An application sets a
	/// <see cref="ThreadedParseRequestDispatcher"/> at start to parse in the background.
	/// </remarks>
	public static class AmbientParseRequestDispatcherProvider {

		private static volatile IParseRequestDispatcher dispatcher;

		/// <summary>
		/// Gets or sets the <see cref="IParseRequestDispatcher"/> of the application.
		/// </summary>
		/// <value>The <see cref="IParseRequestDispatcher"/> of the application, if any; otherwise, <see langword="null"/>.</value>
		public static IParseRequestDispatcher Dispatcher {
			get {
				return dispatcher;
			}
			set {
				dispatcher = value;
			}
		}

	}

}
