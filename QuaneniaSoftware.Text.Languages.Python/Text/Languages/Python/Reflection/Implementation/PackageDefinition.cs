namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {

  using QuaneniaSoftware.Text.Utility;
  using System;

  /// <summary>Represents a Python code package.</summary>
  internal class PackageDefinition : PackageReference, IPackageDefinition {

    /// <summary>Initializes a new instance of the <c>PackageDefinition</c> class.</summary>
    /// <param name="version">The target Python language version.</param>
    /// <param name="path">The path to the code package.</param>
    /// <exception cref="ArgumentException">path cannot be a zero-length string, contain only white space, or contain one or more invalid characters.</exception>
    /// <exception cref="ArgumentNullException">path is null.</exception>
    public PackageDefinition(PythonVersion version, String path)
      : base(path) {
      this.Version = version;
    }

    /// <summary>Gets the target Python language version.</summary>
    public PythonVersion Version { get; private set; }

    /// <summary>
    /// Keyed objects are matched by full path, not by name, so two packages with the same folder
    /// name stay distinct.
    /// </summary>
    String IKeyedObject.Key {
      get { return this.Path; }
    }

    /// <summary>Gets the child package collection.</summary>
    internal IPackageReferenceCollection childPackages;
    public IPackageReferenceCollection ChildPackages {
      get {
        // An unset collection reads as the shared empty one, so callers never see null and need no
        // check.
        if (this.childPackages == null)
          return PackageReferenceCollection.Empty;
        else
          return this.childPackages;
      }
    }

    /// <summary>Gets the module definition collection.</summary>
    internal IModuleDefinitionCollection modules;
    public IModuleDefinitionCollection Modules {
      get {
        // Same as child packages: an unset module collection returns the shared empty instance.
        if (this.modules == null)
          return ModuleDefinitionCollection.Empty;
        else
          return this.modules;
      }
    }

    /// <summary>Returns a string that represents the current object.</summary>
    public override String ToString() {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      sb.Append("PackageDefinition[Name=");
      sb.Append(this.Name);
      // Counts are listed only when non-zero, so a bare package prints as
      // "PackageDefinition[Name=json]".
      if (this.ChildPackages.Count > 0) {
        sb.Append(", ");
        sb.Append(this.ChildPackages.Count);
        sb.Append(" ChildPackages");
      }
      if (this.Modules.Count > 0) {
        sb.Append(", ");
        sb.Append(this.Modules.Count);
        sb.Append(" Modules");
      }
      sb.Append("]");
      return sb.ToString();
    }
  }

}
