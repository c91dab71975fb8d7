/*
 * Describes one parsed module: what it defines, what it imports, its public names, and file
 * metadata, on top of the name and path data it inherits from ModuleReference. The definition
 * collections fall back to shared empty instances when unset, while PublicNames and
 * ExternalPublicNameReferences return their fields as they are and may be null. The Path serves as
 * the module's key.
 */
using QuaneniaSoftware.Text.Utility;
using System;
using System.Collections.Generic;
using System.Text;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {
  internal class ModuleDefinition : ModuleReference, IModuleDefinition, IKeyedObject {
    internal IEnumerable<string> externalPublicNameReferences;
    internal IFunctionDefinitionCollection functions;
    internal IImportDefinitionCollection imports;
    internal IEnumerable<string> publicNames;
    internal ITypeDefinitionCollection types;
    internal IVariableDefinitionCollection variables;

    public ModuleDefinition(string path)
      : base(path) {
    }

    /// <summary>
    /// The key is the full path rather than Name, so two modules with the same file name in
    /// different packages get different keys.
    /// </summary>
    string IKeyedObject.Key {
      get { return this.Path; }
    }

    public IEnumerable<string> ExternalPublicNameReferences {
      get { return this.externalPublicNameReferences; }
    }

    public DateTime? FileLastModifiedDateTime { get; set; }

    public long? FileSize { get; set; }

    public IFunctionDefinitionCollection Functions {
      // Falls back to the shared empty collection when unset; Imports, Types and Variables below
      // follow the same pattern.
      get { return this.functions ?? FunctionDefinitionCollection.Empty; }
    }

    public IImportDefinitionCollection Imports {
      get { return this.imports ?? ImportDefinitionCollection.Empty; }
    }

    public IEnumerable<string> PublicNames {
      get { return this.publicNames; }
    }

    public ITypeDefinitionCollection Types {
      get { return this.types ?? TypeDefinitionCollection.Empty; }
    }

    public IVariableDefinitionCollection Variables {
      get { return this.variables ?? VariableDefinitionCollection.Empty; }
    }

    /// <summary>
    /// Zero counts are left out and imports are not shown, giving for example
    /// "ModuleDefinition[Name=foo, 2 Types, 1 Functions]".
    /// </summary>
    public override string ToString() {
      var builder = new StringBuilder();
      builder.Append("ModuleDefinition[Name=");
      builder.Append(this.Name);
      if (this.Types.Count > 0) {
        builder.Append(", ");
        builder.Append(this.Types.Count);
        builder.Append(" Types");
      }
      if (this.Functions.Count > 0) {
        builder.Append(", ");
        builder.Append(this.Functions.Count);
        builder.Append(" Functions");
      }
      if (this.Variables.Count > 0) {
        builder.Append(", ");
        builder.Append(this.Variables.Count);
        builder.Append(" Variables");
      }
      builder.Append("]");
      return builder.ToString();
    }
  }
}
