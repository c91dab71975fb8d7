/*
 * Captures what is known about one offset in a text snapshot: its kind, the enclosing AST node,
 * the target expression, argument position and project assembly. Only the offset and kind are
 * fixed by the constructor; the rest are assigned afterwards through internal setters, so Resolve
 * and ContainingAstTypeDeclaration work only with what has been set before they are called.
 * Resolve hands this context and its TargetExpression to the project assembly's resolver.
 */
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation;
using QuaneniaSoftware.Text.Parsing;
using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {

	/// <summary>Represents a snapshot of the context at a code snippet.</summary>
	internal class DotNetContext : IDotNetContext {
		private IAstNode containingAstNode;
		/// <summary>
		/// Caches the nearest TypeDeclaration above ContainingAstNode; it stays null while none has
		/// been found, so the search runs again on each read.
		/// </summary>
		private TypeDeclaration containingAstTypeDeclaration;

		/// <summary>
		/// Initializes a new instance of the <b>DotNetContext</b> class.
		/// </summary>
		public DotNetContext(TextSnapshotOffset snapshotOffset, DotNetContextKind kind) {
			// A deleted snapshot offset is rejected with an exception before any state is stored.
			if (snapshotOffset.IsDeleted) {
				throw new ArgumentNullException("snapshotOffset");
			}
			this.SnapshotOffset = snapshotOffset;
			this.Kind = kind;
		}

		public int? ArgumentIndex { get; internal set; }
		public TextSnapshotOffset? ArgumentListSnapshotOffset { get; internal set; }
		public TextSnapshotOffset? ArgumentSnapshotOffset { get; internal set; }

		public IAstNode ContainingAstNode {
			get { return containingAstNode; }
			internal set { containingAstNode = value; }
		}

		public TypeDeclaration ContainingAstTypeDeclaration {
			get {
				if (containingAstTypeDeclaration == null) {
					// Walks Parent links outward from ContainingAstNode and stops at the first
					// TypeDeclaration; reaching the root without one leaves the result null.
					for (var node = this.ContainingAstNode; node != null; node = node.Parent) {
						containingAstTypeDeclaration = node as TypeDeclaration;
						if (containingAstTypeDeclaration != null) break;
					}
				}
				return containingAstTypeDeclaration;
			}
		}

		public override bool Equals(object obj) {
			var other = obj as DotNetContext;
			// Equality rests only on InitializationSnapshotRange, so two contexts that both have
			// no range set compare equal.
			return ((other != null) &&
				(other.InitializationSnapshotRange == this.InitializationSnapshotRange)
				);
		}
		
		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"/>.
		/// </returns>
		public override int GetHashCode() {
			return this.InitializationSnapshotRange.GetHashCode();
		}

		public TextSnapshotRange? InitializationSnapshotRange { get; internal set; }

		public DotNetContextKind Kind { get; private set; }

		public IDotNetContextLocation Location { get; internal set; }

		public IProjectAssembly ProjectAssembly { get; internal set; }

		public IResolverResultSet Resolve() {
			IResolverResultSet result = null;
			if (this.ProjectAssembly != null) {
				var resolver = this.ProjectAssembly.Resolver;
				if (resolver != null) {
					// The result stays null when ProjectAssembly or its resolver is missing;
					// otherwise the request carries this context along with the target expression.
					result = resolver.Resolve(new ResolverRequest(this.TargetExpression) { Context = this });
				}
			}
			return result;
		}

		public TextSnapshotOffset SnapshotOffset { get; private set; }

		public Expression TargetExpression { get; internal set; }

		public TextSnapshotOffset? TargetSnapshotOffset { get; internal set; }

	}

}
