using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation {

	/// <summary>
	/// Represents a definition of outlining nodes: whether they can collapse, how they look collapsed and how they start.
	/// </summary>
	public class OutliningNodeDefinition : IOutliningNodeDefinition {

		/// <summary>
		/// Initializes a new instance of the <see cref="OutliningNodeDefinition"/> class.
		/// </summary>
		/// <param name="key">The key that identifies the definition.</param>
		/// <exception cref="ArgumentNullException"><paramref name="key"/> is <c>null</c>.</exception>
		public OutliningNodeDefinition(string key) {
			if (key == null)
				throw new ArgumentNullException("key");

			this.Key = key;
			this.DefaultCollapsedContent = "...";
			this.HasEndDelimiter = true;
			this.IsCollapsible = true;
		}

		/// <summary>
		/// Gets or sets the content shown for a collapsed node when <see cref="GetCollapsedContent"/> is not overridden.
		/// </summary>
		/// <value>The default collapsed content; <c>"..."</c> unless set.</value>
		public object DefaultCollapsedContent { get; set; }

		/// <summary>
		/// Returns the content shown in place of a collapsed node.
		/// </summary>
		/// <param name="node">The collapsed node.</param>
		/// <returns>The collapsed content.</returns>
		public virtual object GetCollapsedContent(IOutliningNode node) {
			return this.DefaultCollapsedContent;
		}

		/// <summary>
		/// Gets or sets whether nodes of this definition have an end delimiter.
		/// </summary>
		/// <value><c>true</c> if they do; otherwise, <c>false</c>.</value>
		public bool HasEndDelimiter { get; set; }

		/// <summary>
		/// Gets or sets whether nodes of this definition can be collapsed.
		/// </summary>
		/// <value><c>true</c> if they can; otherwise, <c>false</c>.</value>
		public bool IsCollapsible { get; set; }

		/// <summary>
		/// Gets or sets whether nodes of this definition start collapsed.
		/// </summary>
		/// <value><c>true</c> if they do; otherwise, <c>false</c>.</value>
		public bool IsDefaultCollapsed { get; set; }

		/// <summary>
		/// Gets or sets whether nodes of this definition represent an implementation (collapsed by collapse to definitions).
		/// </summary>
		/// <value><c>true</c> if they do; otherwise, <c>false</c>.</value>
		public bool IsImplementation { get; set; }

		/// <summary>
		/// Gets the key that identifies the definition.
		/// </summary>
		/// <value>The key.</value>
		public string Key { get; private set; }

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString() {
			return "OutliningNodeDefinition[Key=" + this.Key + "]";
		}

	}

}
