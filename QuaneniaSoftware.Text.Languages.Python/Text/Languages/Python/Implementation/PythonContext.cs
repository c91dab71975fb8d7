using System;
using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Reflection;
using QuaneniaSoftware.Text.Languages.Python.Resolution;
using QuaneniaSoftware.Text.Languages.Python.Resolution.Implementation;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Languages.Python.Implementation
{
  /// <summary>
  /// Represents information about the context of a location in a document.
  /// </summary>
  internal class PythonContext : IPythonContext
  {
    /// <summary>
    /// A backing store for the <see cref="ContainingAstNode"/> property.
    /// </summary>
    private IAstNode containingAstNode;
    
    /// <summary>
    /// Initializes a new PythonContext instance.
    /// </summary>
    /// <param name="version">The Python version.</param>
    /// <param name="snapshotOffset">The snapshot offset to which the context is applicable.</param>
    /// <param name="kind">The kind of context.</param>
    public PythonContext(PythonVersion version, TextSnapshotOffset snapshotOffset, PythonContextKind kind) {
      // A deleted snapshot offset is refused up front, so every constructed context points at an
      // offset that still exists in its snapshot.
      if (snapshotOffset.IsDeleted) throw new ArgumentNullException("snapshotOffset");
      this.Version = version;
      this.SnapshotOffset = snapshotOffset;
      this.Kind = kind;
    }

    /// <summary>
    /// Gets the index of the argument to which the context applies.
    /// </summary>
    public int? ArgumentIndex {
      // This and the other internal setters are filled in after construction by code in this
      // assembly. Outside callers see them as read-only.
      get;
      internal set;
    }

    /// <summary>
    /// Gets the <see cref="TextSnapshotOffset"/> of the argument list to which the context applies.
    /// </summary>
    public TextSnapshotOffset? ArgumentListSnapshotOffset {
      get;
      internal set;
    }

    /// <summary>
    /// Gets the <see cref="TextSnapshotOffset"/> of the argument to which the context applies.
    /// </summary>
    public TextSnapshotOffset? ArgumentSnapshotOffset {
      get;
      internal set;
    }

    /// <summary>
    /// Gets the closest containing <see cref="IAstNode"/> in the <see cref="IParser"/> data tree.
    /// </summary>
    public IAstNode ContainingAstNode {
      // The explicit backing field lets internal code assign the containing node while the public
      // surface stays read-only.
      get { return this.containingAstNode; }
      internal set { this.containingAstNode = value; }
    }

    /// <summary>
    /// Gets whether this instance is equal to the specified object.
    /// </summary>
    /// <param name="obj">An object to compare to this instance.</param>
    /// <returns>True if the specified object is equal to this instance; otherwise, false.</returns>
    public override bool Equals(object obj) {
      PythonContext objPythonContext = obj as PythonContext;
      // Equality looks only at the initialization range, so two contexts with different offsets or
      // kinds still compare equal when their ranges match. Two contexts that both have no
      // initialization range compare equal only when their snapshot offsets match.
      if ((objPythonContext == null) || (objPythonContext.InitializationSnapshotRange != this.InitializationSnapshotRange))
        return false;
      return (this.InitializationSnapshotRange.HasValue || this.SnapshotOffset.Equals(objPythonContext.SnapshotOffset));
    }

    /// <summary>
    /// Gets the hash code for this instance.
    /// </summary>
    /// <returns>The hash code for this instance.</returns>
    public override int GetHashCode() {
      // The hash is taken from the range that Equals compares, or from the snapshot offset when there is no range.
      return (this.InitializationSnapshotRange.HasValue ? this.InitializationSnapshotRange.Value.GetHashCode() : this.SnapshotOffset.GetHashCode());
    }

    /// <summary>
    /// Gets the <see cref="TextSnapshotRange"/> of the initialization to which the context applies.
    /// </summary>
    public TextSnapshotRange? InitializationSnapshotRange {
      get;
      internal set;
    }

    /// <summary>
    /// Gets the kind of context.
    /// </summary>
    public PythonContextKind Kind {
      // Kind, version and snapshot offset are fixed by the constructor and never change
      // afterwards.
      get;
      private set;
    }

    /// <summary>
    /// Gets the location in which the context was performed.
    /// </summary>
    public IPythonContextLocation Location {
      get;
      internal set;
    }

    /// <summary>
    /// Gets the <see cref="IProject"/> to which the context applies.
    /// </summary>
    public IProject Project {
      get;
      internal set;
    }

    /// <summary>
    /// Resolves the target expression of the context.
    /// </summary>
    /// <returns>The result set.</returns>
    public IResolverResultSet Resolve() {
      // Resolve returns null, rather than an empty set, whenever there is no project or the
      // project has no resolver. Callers must check for null.
      IResolverResultSet result = null;
      if (this.Project != null) {
        IResolver resolver = this.Project.Resolver;
        if (resolver != null) {
          // The context itself goes into the request, so the resolver can use kind, version and
          // location along with the expression. TargetExpression may still be unset here.
          result = resolver.Resolve(new ResolverRequest(this.TargetExpression) { Context = this });
        }
      }

      return result;
    }

    /// <summary>
    /// Gets the <see cref="TextSnapshotOffset"/> of the context.
    /// </summary>
    public TextSnapshotOffset SnapshotOffset {
      get;
      private set;
    }
    
    /// <summary>
    /// Gets the target expression, not including any context-specific portions of the expression corresponding to the context kind.
    /// </summary>
    public Expression TargetExpression {
      get;
      internal set;
    }

    /// <summary>
    /// Gets the <see cref="TextSnapshotOffset"/> to which the <see cref="TargetExpression"/> property value is applicable.
    /// </summary>
    public TextSnapshotOffset? TargetSnapshotOffset {
      get;
      internal set;
    }

    /// <summary>
    /// Gets the Python Version to which the context applies.
    /// </summary>
    public PythonVersion Version {
      get;
      private set;
    }
  }
}
