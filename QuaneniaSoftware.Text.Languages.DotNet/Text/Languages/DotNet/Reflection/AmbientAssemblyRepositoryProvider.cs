namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {
	/// <summary>
	/// Provides information about the main assembly repository.
	/// </summary>
	public static class AmbientAssemblyRepositoryProvider {

		/// <summary>
		/// Gets or sets the main assembly repository.
		/// </summary>
		/// <value>The main <see cref="IAssemblyRepository"/> for the application.</value>
		public static IAssemblyRepository Repository { get; set; }
		
	}
}
