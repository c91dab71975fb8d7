using System;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging.Implementation
{
	/// <summary>
	/// Represents a proxy for <see cref="IDebuggableAstNode"/> instances.
	/// </summary>
	internal class AstNodeProxy : IDebuggableAstNode
	{
		/// <summary>
		/// Wrapped node; never null once the constructor has run.
		/// </summary>
		private IAstNode node;

		/// <summary>
		/// Initializes a new instance of the <see cref="AstNodeProxy"/> class.
		/// </summary>
		/// <param name="node">The <see cref="IAstNode"/> being proxied.</param>
		public AstNodeProxy(IAstNode node)
		{
			if (node == null)
				throw new ArgumentNullException("node");
			this.node = node;
		}

		/// <summary>
		/// Gets the optional ending root snapshot relative offset for the node.
		/// </summary>
		/// <value>The optional ending root snapshot relative offset for the node.</value>
		/// <remarks>If the offset to not yet known because a node has not yet closed, the <see cref="EndOffset"/> is <c>null</c>.</remarks>
		public int? EndOffset
		{
			get { return this.node.EndOffset; }
		}

		/// <summary>
		/// Gets the optional starting root snapshot relative offset for the node.
		/// </summary>
		/// <value>The optional starting root snapshot relative offset for the node.</value>
		/// <remarks>If the offset to not yet known because a node has not yet opened, the <see cref="StartOffset"/> is <c>null</c>.</remarks>
		public int? StartOffset
		{
			get { return this.node.StartOffset; }
		}

		/// <summary>
		/// Gets a tree string representation of the <see cref="IDebuggableAstNode"/>.
		/// </summary>
		/// <value>A tree string representation of the <see cref="IDebuggableAstNode"/>.</value>
		public string TreeString
		{
			// Zero is passed as the starting indent level, so the root of this text is the proxied
			// node.
			get { return this.node.ToTreeString(0); }
		}

		/// <summary>
		/// Gets the value of the <see cref="IDebuggableAstNode"/>.
		/// </summary>
		/// <value>The value of the <see cref="IDebuggableAstNode"/>.</value>
		public string Value
		{
			get { return this.node.Value; }
		}
	}
}
