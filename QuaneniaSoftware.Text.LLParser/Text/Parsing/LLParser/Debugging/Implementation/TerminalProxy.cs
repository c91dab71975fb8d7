using System;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging.Implementation
{
	/// <summary>
	/// Represents a proxy for <see cref="IDebuggableTerminal"/> instances.
	/// </summary>
	internal class TerminalProxy : InfiniteLifetimeObjectBase, IDebuggableTerminal
	{
		private Terminal terminal;

		/// <summary>
		/// Initializes a new instance of the <see cref="TerminalProxy"/> class.
		/// </summary>
		/// <param name="terminal">The <see cref="Terminal"/> being proxied.</param>
		public TerminalProxy(Terminal terminal)
		{
			// The terminal must not be null; every member reads from it.
			if (terminal == null)
				throw new ArgumentNullException("terminal");
			this.terminal = terminal;
		}

		/// <summary>
		/// Gets the <see cref="TextPositionRange"/> representing the range of E-BNF that defined the <see cref="IDebuggableSymbol"/>.
		/// </summary>
		/// <value>The <see cref="TextPositionRange"/> representing the range of E-BNF that defined the <see cref="IDebuggableSymbol"/>.</value>
		public TextPositionRange EbnfPositionRange
		{
			get { return this.terminal.EbnfPositionRange; }
		}

		/// <summary>
		/// Gets the optional error alias of the <see cref="IDebuggableGrammarNode"/>.
		/// </summary>
		/// <value>The optional error alias of the <see cref="IDebuggableGrammarNode"/>.</value>
		public string ErrorAlias
		{
			get { return this.terminal.ErrorAlias; }
		}

		/// <summary>
		/// Gets the id of the <see cref="IDebuggableTerminal"/> if it is an id-based <see cref="IDebuggableTerminal"/>.
		/// </summary>
		/// <value>The id of the <see cref="IDebuggableTerminal"/>.</value>
		/// <remarks>This value may be <c>null</c> if the <see cref="IDebuggableTerminal"/> is not an id-based terminal.</remarks>
		public int? Id
		{
			// Null for terminals that are not id-based.
			get { return this.terminal.Id; }
		}

		/// <summary>
		/// Gets the unique key of the <see cref="IDebuggableGrammarNode"/>.
		/// </summary>
		/// <value>The unique key of the <see cref="IDebuggableGrammarNode"/>.</value>
		public string Key
		{
			get { return this.terminal.Key; }
		}
	}
}
