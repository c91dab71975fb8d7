namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {

  using QuaneniaSoftware.Text.Utility;
  using System;
  using System.Collections.Generic;
  using System.Linq;

  /// <summary>A collection of IPackageReference objects.</summary>
  internal class PackageReferenceCollection : SimpleSynchronizedCollection<IPackageReference>, IPackageReferenceCollection {

    /// <summary>
    /// One shared read-only instance serves every empty result, so it must never be made writable.
    /// </summary>
    public static readonly IPackageReferenceCollection Empty = new PackageReferenceCollection() { IsReadOnlyCore = true };
    private IDictionary<String, IPackageReference> names;

    /// <summary>Creates a new collection from a sequence.</summary>
    /// <param name="items">The objects to add to the new collection.</param>
    internal static IPackageReferenceCollection Create(IEnumerable<IPackageReference> items) {
      // Empty or null input returns the shared empty instance rather than a new collection.
      if (items != null && items.Any()) {
        PackageReferenceCollection result = new PackageReferenceCollection();
        foreach (IPackageReference item in items)
          result.Add(item);
        // Marked read-only only after filling, since adding would fail once the flag is set.
        result.IsReadOnlyCore = true;
        return result;
      }
      else
        return PackageReferenceCollection.Empty;
    }

    /// <summary>Returns the names dictionary, creating it if necessary.</summary>
    /// <returns>The names dictionary.</returns>
    private IDictionary<String, IPackageReference> GetOrCreateNamesDictionary() {
      // The lookup is built once on first use and then reused; it is not rebuilt when items
      // change, so it relies on the collection being read-only by then.
      IDictionary<String, IPackageReference> names = this.names;
      if (names == null) {
        names = new Dictionary<String, IPackageReference>();
        foreach (IPackageReference package in this) {
          // Packages without a name cannot be found by name; when names repeat, the later item
          // wins.
          if (package.Name != null)
            names[package.Name] = package;
        }
        this.names = names;
      }
      return names;
    }

    /// <summary>Gets or sets whether the list is read-only.</summary>
    internal Boolean IsReadOnlyCore { get; set; }

    /// <summary>Gets whether the list is read-only.</summary>
    public override Boolean IsReadOnly {
      get { return this.IsReadOnlyCore; }
    }

    Boolean ICollection<IPackageReference>.IsReadOnly {
      get { return this.IsReadOnly; }
    }

    /// <summary>Gets the package with the specified name.</summary>
    /// <param name="name">The name of the package to search for.</param>
    public IPackageReference this[String name] {
      get {
        if (name == null)
          throw new ArgumentNullException("name");

        IDictionary<String, IPackageReference> names = this.GetOrCreateNamesDictionary();
        IPackageReference package;
        // An unknown name returns null rather than throwing; only a null name throws.
        if (names.TryGetValue(name, out package))
          return package;
        return null;
      }
    }
  }

}
