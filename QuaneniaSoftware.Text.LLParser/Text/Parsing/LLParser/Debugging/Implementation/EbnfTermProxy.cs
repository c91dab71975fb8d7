using System;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging.Implementation
{
	/// <summary>
	/// Represents a proxy for <see cref="IDebuggableEbnfTerm"/> instances.
	/// </summary>
	internal class EbnfTermProxy : InfiniteLifetimeObjectBase, IDebuggableEbnfTerm
	{
		/// <summary>
		/// The term must not be null; every member reads from it.
		/// </summary>
		public EbnfTermProxy(EbnfTerm term)
		{
			if (term == null)
				throw new ArgumentNullException("term");

			this.Term = term;
		}

		/// <summary>
		/// Gets the <see cref="EbnfTerm"/> being proxied.
		/// </summary>
		/// <value>The <see cref="EbnfTerm"/> being proxied.</value>
		internal EbnfTerm Term { get; private set; }

		/// <summary>
		/// Gets the <see cref="TextPositionRange"/> representing the range of E-BNF that defined the <see cref="IDebuggableSymbol"/>.
		/// </summary>
		/// <value>The <see cref="TextPositionRange"/> representing the range of E-BNF that defined the <see cref="IDebuggableSymbol"/>.</value>
		public TextPositionRange EbnfPositionRange
		{
			get { return this.Term.EbnfPositionRange; }
		}

		/// <summary>
		/// Gets the <see cref="IDebuggableMatchCondition"/> for the <see cref="IDebuggableEbnfTerm"/>.
		/// </summary>
		/// <value>The <see cref="IDebuggableMatchCondition"/> for the <see cref="IDebuggableEbnfTerm"/>.</value>
		public IDebuggableMatchCondition MatchCondition
		{
			get
			{
				// A condition proxy is built per read and needs the term's grammar to resolve
				// first sets; null when the term has no condition.
				if (this.Term.MatchCondition != null)
					return new MatchConditionProxy(this.Term.Grammar, this.Term.MatchCondition);
				return null;
			}
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents this instance.</returns>
		public override string ToString()
		{
			return this.Term.ToString();
		}
	}
}
