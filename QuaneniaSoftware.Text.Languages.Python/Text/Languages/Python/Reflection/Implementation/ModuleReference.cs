/*
 * Derives a module's Name and PackagePath from its file path, and falls back to plain values when
 * the path cannot be parsed.
 */
using System;
using System.IO;
using System.Text;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {
  internal class ModuleReference : IModuleReference {
    public ModuleReference(string path) {
      this.Path = path;

      try {
        // For "pkg/mod.py" this gives Name "mod" and PackagePath "pkg".
        this.Name = System.IO.Path.GetFileNameWithoutExtension(path);
        try {
          this.PackagePath = System.IO.Path.GetDirectoryName(path);
        }
        catch (ArgumentException) {
          this.PackagePath = path;
        }
      }
      catch (ArgumentException) {
        this.Name = "?";
        this.PackagePath = path;
      }
    }

    public bool IsBuiltin {
      get { return false; }
    }

    public string Name { get; private set; }

    public string PackagePath { get; private set; }

    public string Path { get; private set; }

    public override string ToString() {
      var builder = new StringBuilder();
      builder.Append("ModuleReference[Name=");
      builder.Append(this.Name);
      builder.Append("]");
      return builder.ToString();
    }
  }
}
