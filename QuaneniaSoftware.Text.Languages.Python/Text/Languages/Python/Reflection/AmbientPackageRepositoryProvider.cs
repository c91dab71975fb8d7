namespace QuaneniaSoftware.Text.Languages.Python.Reflection
{
    /// <summary>
    /// Provides shared access to active <see cref="IPackageRepository"/> instances.
    /// </summary>
    public static class AmbientPackageRepositoryProvider
    {
        /// <summary>
        /// Gets or sets the active <see cref="IPackageRepository"/> instance.
        /// </summary>
        public static IPackageRepository Repository { get; set; }
    }
}
