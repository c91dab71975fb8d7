namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {

  using QuaneniaSoftware.Text.Utility;
  using System;

  /// <summary>Provides metadata information about a code package definition.</summary>
  internal class PackageDefinitionMetadata : IPackageDefinitionMetadata {

    /// <summary>Initializes a new instance of the <c>PackageDefinitionMetadata</c> class.</summary>
    public PackageDefinitionMetadata() : base() {
    }

    /// <summary>Gets or sets the hash code of the package.</summary>
    public Int32 HashCode { get; set; }

    /// <summary>Gets or sets the path to the package.</summary>
    public String Path { get; set; }

    /// <summary>Gets or sets the target Python language version.</summary>
    public PythonVersion Version { get; set; }
  }

}
