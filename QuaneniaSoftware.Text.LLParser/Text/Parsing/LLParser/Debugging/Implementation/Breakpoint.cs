using System;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging.Implementation
{
	/// <summary>
	/// Represents a breakpoint on an <see cref="IDebuggableSymbol"/>.
	/// </summary>
	internal class Breakpoint : InfiniteLifetimeObjectBase, IBreakpoint
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Breakpoint"/> class.
		/// </summary>
		/// <param name="symbol">The symbol to break on.</param>
		internal Breakpoint(IDebuggableSymbol symbol)
		{
			if (symbol == null)
				throw new ArgumentNullException("symbol");

			this.Symbol = symbol;
		}

		/// <summary>
		/// Gets the symbol to break on.
		/// </summary>
		/// <value>The symbol to break on.</value>
		public IDebuggableSymbol Symbol { get; private set; }
	}
}
