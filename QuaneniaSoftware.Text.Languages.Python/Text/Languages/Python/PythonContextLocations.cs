namespace QuaneniaSoftware.Text.Languages.Python {
  /// <summary>
  /// Provides IPythonContextLocation instances.
  /// </summary>
  public static class PythonContextLocations {

    // Fields
    private static IPythonContextLocation boundNameContextLocation;
    private static IPythonContextLocation commentContextLocation;
    private static IPythonContextLocation fromImportIdentifierContextLocation;
    private static IPythonContextLocation fromImportNameContextLocation;
    private static IPythonContextLocation importNameContextLocation;
    private static IPythonContextLocation literalStringContextLocation;
    private static IPythonContextLocation unknownContextLocation;

    // Properties

    /// <summary>
    /// Gets an IPythonContextLocation for a binding.
    /// </summary>
    /// <value>An IPythonContextLocation.</value>
    public static IPythonContextLocation BoundName {
      get {
        // Each property keeps its own instance even when the type matches another's, so two
        // locations of the same kind stay distinct by reference. The instance is created on first
        // access.
        if (boundNameContextLocation == null)
          boundNameContextLocation = new AllowNoneContextLocation();
        return boundNameContextLocation;
      }
    }

    /// <summary>
    /// Gets an IPythonContextLocation for a comment.
    /// </summary>
    /// <value>An IPythonContextLocation.</value>
    public static IPythonContextLocation Comment {
      get {
        if (commentContextLocation == null)
          commentContextLocation = new AllowNoneContextLocation();
        return commentContextLocation;
      }
    }

    /// <summary>
    /// Gets an IPythonContextLocation for the identifier in an import statement.
    /// </summary>
    /// <value>An IPythonContextLocation.</value>
    public static IPythonContextLocation FromImportIdentifier {
      get {
        // Package and module results are allowed here, as they are for the other import locations.
        if (fromImportIdentifierContextLocation == null)
          fromImportIdentifierContextLocation = new AllowPackageAndModuleContextLocation();
        return fromImportIdentifierContextLocation;
      }
    }

    /// <summary>
    /// Gets an IPythonContextLocation for the name of the imported value in an import statement.
    /// </summary>
    /// <value>An IPythonContextLocation.</value>
    public static IPythonContextLocation FromImportName {
      get {
        if (fromImportNameContextLocation == null)
          fromImportNameContextLocation = new AllowPackageAndModuleContextLocation();
        return fromImportNameContextLocation;
      }
    }

    /// <summary>
    /// Gets an IPythonContextLocation for the name part of a simple import statement.
    /// </summary>
    /// <value>An IPythonContextLocation.</value>
    public static IPythonContextLocation ImportName {
      get {
        if (importNameContextLocation == null)
          importNameContextLocation = new AllowPackageAndModuleContextLocation();
        return importNameContextLocation;
      }
    }

    /// <summary>
    /// Gets an IPythonContextLocation for a literal string.
    /// </summary>
    /// <value>An IPythonContextLocation.</value>
    public static IPythonContextLocation LiteralString {
      get {
        if (literalStringContextLocation == null)
          literalStringContextLocation = new AllowNoneContextLocation();
        return literalStringContextLocation;
      }
    }

    /// <summary>
    /// Gets an IPythonContextLocation for unknown locations.
    /// </summary>
    /// <value>An IPythonContextLocation.</value>
    public static IPythonContextLocation Unknown {
      get {
        if (unknownContextLocation == null)
          unknownContextLocation = new AllowNoneContextLocation();
        return unknownContextLocation;
      }
    }

    /// <summary>
    /// Rejects every resolver result, so completion offers nothing at bound names, comments,
    /// strings and unknown places.
    /// </summary>
    internal class AllowNoneContextLocation : IPythonContextLocation {
      public bool IsAllowed(QuaneniaSoftware.Text.Languages.Python.Resolution.IResolverResult result) {
        return false;
      }
    }

    internal class AllowPackageAndModuleContextLocation : IPythonContextLocation {
      /// <summary>
      /// Only module or package results pass; any other result, including null, is rejected.
      /// </summary>
      public bool IsAllowed(QuaneniaSoftware.Text.Languages.Python.Resolution.IResolverResult result) {
        return ((result is QuaneniaSoftware.Text.Languages.Python.Resolution.IModuleResolverResult) ||
          (result is QuaneniaSoftware.Text.Languages.Python.Resolution.IPackageResolverResult));
      }
    }
  }
}
