// Stand-in for the maker's WPF syntax-editor token-based outlining (QuaneniaSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation:
// TokenOutliningSourceBase, OutliningNodeDefinition, TokenOutliner<T>), which no registry serves; the stand-in editor
// collapses nothing.
using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Lexing;

namespace QuaneniaSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation {
	/// <summary>
	/// A kind of collapsible region.
	/// </summary>
	public class OutliningNodeDefinition : IOutliningNodeDefinition {

		/// <summary>Initializes a new instance.</summary>
		public OutliningNodeDefinition(string key) {
			this.Key = key;
		}

		/// <summary>Gets the kind's key.</summary>
		public string Key { get; private set; }

		/// <summary>Gets or sets whether regions of the kind are implementation bodies.</summary>
		public bool IsImplementation { get; set; }

	}

	/// <summary>
	/// Base for outlining sources whose regions start and end at tokens.
	/// </summary>
	public abstract class TokenOutliningSourceBase {

		/// <summary>Initializes a new instance for a snapshot.</summary>
		protected TokenOutliningSourceBase(ITextSnapshot snapshot) {
			if (snapshot == null) throw new ArgumentNullException("snapshot");
			this.Snapshot = snapshot;
		}

		/// <summary>Gets the snapshot.</summary>
		public ITextSnapshot Snapshot { get; private set; }

		/// <summary>
		/// Tells whether a token starts or ends a region, and of what kind.
		/// </summary>
		protected abstract OutliningNodeAction GetNodeActionForToken(IToken token, out IOutliningNodeDefinition definition);

	}

	/// <summary>
	/// An outliner whose regions come from a <typeparamref name="T"/> source.
	/// </summary>
	/// <typeparam name="T">The outlining source type.</typeparam>
	public class TokenOutliner<T> : IOutliner where T : TokenOutliningSourceBase {}
}
