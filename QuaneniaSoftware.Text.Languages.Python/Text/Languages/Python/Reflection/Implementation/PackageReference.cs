namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {

  using System;

  /// <summary>Encapsulates a reference to a code package.</summary>
  internal class PackageReference : IPackageReference {

    /// <summary>Initializes a new instance.</summary>
    /// <param name="path">The path to the code package.</param>
    /// <exception cref="ArgumentException">path cannot be a zero-length string, contain only white space, or contain one or more invalid characters.</exception>
    /// <exception cref="ArgumentNullException">path is null.</exception>
    public PackageReference(String path) {
      this.Path = path;
      try {
        // The name is the last segment of the path, so "lib/json" gives "json"; a path ending in a
        // separator gives an empty name.
        this.Name = System.IO.Path.GetFileName(path);
      }
      catch (ArgumentException) {
        // Paths with invalid characters still build a reference, with "?" as the name instead of
        // throwing.
        this.Name = "?";
      }
    }

    /// <summary>Gets the name of the package.</summary>
    public String Name { get; private set; }

    /// <summary>Gets the path to the package.</summary>
    public String Path { get; private set; }

    /// <summary>Returns a string that represents the current object.</summary>
    public override String ToString() {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      sb.Append("PackageReference[Name=");
      sb.Append(this.Name);
      sb.Append("]");
      return sb.ToString();
    }
  }

}
