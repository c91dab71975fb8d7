using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	/// <summary>
	/// Represents the abstract base class for a statement containing a <see cref="Symbol"/> reference.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Ebnf")]
	public abstract class EbnfSymbol : EbnfQuantifiableTerm {
		/// <summary>
		/// Each concrete symbol term supplies the symbol it refers to.
		/// </summary>
		internal abstract Symbol Symbol { get; }
	}
}
