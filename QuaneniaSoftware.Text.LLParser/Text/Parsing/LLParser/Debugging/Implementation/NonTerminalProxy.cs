using System;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging.Implementation
{
	/// <summary>
	/// Represents a proxy for <see cref="IDebuggableNonTerminal"/> instances.
	/// </summary>
	internal class NonTerminalProxy : InfiniteLifetimeObjectBase, IDebuggableNonTerminal
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="NonTerminalProxy"/> class.
		/// </summary>
		/// <param name="nonTerminal">The <see cref="NonTerminal"/> being proxied.</param>
		public NonTerminalProxy(NonTerminal nonTerminal)
		{
			// The non-terminal must not be null; every member reads from it.
			if (nonTerminal == null)
				throw new ArgumentNullException("nonTerminal");

			this.NonTerminal = nonTerminal;
		}

		/// <summary>
		/// Gets the <see cref="NonTerminal"/> being proxied.
		/// </summary>
		/// <value>The <see cref="NonTerminal"/> being proxied.</value>
		internal NonTerminal NonTerminal { get; private set; }

		/// <summary>
		/// Gets the <see cref="TextPositionRange"/> representing the range of E-BNF that defined the <see cref="IDebuggableSymbol"/>.
		/// </summary>
		/// <value>The <see cref="TextPositionRange"/> representing the range of E-BNF that defined the <see cref="IDebuggableSymbol"/>.</value>
		public TextPositionRange EbnfPositionRange 
		{
			get { return this.NonTerminal.EbnfPositionRange; }
		}

		/// <summary>
		/// Gets the optional error alias of the <see cref="IDebuggableGrammarNode"/>.
		/// </summary>
		/// <value>The optional error alias of the <see cref="IDebuggableGrammarNode"/>.</value>
		public string ErrorAlias
		{
			get { return this.NonTerminal.ErrorAlias; }
		}

		/// <summary>
		/// Gets the unique key of the <see cref="IDebuggableGrammarNode"/>.
		/// </summary>
		/// <value>The unique key of the <see cref="IDebuggableGrammarNode"/>.</value>
		public string Key
		{
			get { return this.NonTerminal.Key; }
		}
	}
}
