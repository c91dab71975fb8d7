using System;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging.Implementation
{
	/// <summary>
	/// Represents a proxy for <see cref="IDebuggableAstNodeMatch"/> instances.
	/// </summary>
	internal class AstNodeMatchProxy : IDebuggableAstNodeMatch
	{
		/// <summary>
		/// Wrapped match; never null once the constructor has run.
		/// </summary>
		private IAstNodeMatch match;

		/// <summary>
		/// Initializes a new instance of the <see cref="AstNodeMatchProxy"/> class.
		/// </summary>
		/// <param name="match">The <see cref="IAstNodeMatch"/> being proxied.</param>
		public AstNodeMatchProxy(IAstNodeMatch match)
		{
			if (match == null)
				throw new ArgumentNullException("match");
			this.match = match;
		}

		/// <summary>
		/// Gets a string that identifies what is being matched by the <see cref="IDebuggableAstNodeMatch"/>.
		/// </summary>
		/// <value>A string that identifies what is being matched by the <see cref="IDebuggableAstNodeMatch"/>.</value>
		public string Label
		{
			get { return this.match.Label; }
		}

		/// <summary>
		/// Gets the <see cref="IDebuggableAstNode"/> associated with the <see cref="IDebuggableAstNodeMatch"/>.
		/// </summary>
		/// <value>The <see cref="IDebuggableAstNode"/> associated with the <see cref="IDebuggableAstNodeMatch"/>.</value>
		public IDebuggableAstNode Node
		{
			// A new node proxy is built on every read, so two reads give different instances for
			// the same node.
			get
			{
				if (this.match.Node == null)
					return null;
				return new AstNodeProxy(this.match.Node);
			}
		}
	}
}
