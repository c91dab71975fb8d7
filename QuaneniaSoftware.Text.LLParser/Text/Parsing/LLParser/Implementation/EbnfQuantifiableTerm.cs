using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	/// <summary>
	/// Represents the abstract base class for all quantifiable notaions.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Ebnf")]
	public abstract class EbnfQuantifiableTerm : EbnfTerm {
		// Public methods

		/// <summary>
		/// Returns an <see cref="EbnfQuantifier"/> that minimally represents a single, optionally repeated occurrence of this notaion.
		/// </summary>
		/// <returns>An <see cref="EbnfQuantifier"/> that minimally represents a single, optionally repeated occurrence of this notaion.</returns>
		public EbnfQuantifier Optional() {
			// Optional is the range 0 to 1; the summary's mention of repeats does not apply to it.
			return this.Range(0, 1);
		}

		/// <summary>
		/// Defines the completion callback that is called when a parser completes the associated production.
		/// </summary>
		/// <param name="callback">A <see cref="ParserCallback"/> to associate with the completion event.</param>
		/// <returns>This <see cref="EbnfQuantifiableTerm"/> for chaining methods together.</returns>
		/// <exception cref="InvalidOperationException">The associated grammar is compiled and is read-only.</exception>
		public new EbnfQuantifiableTerm OnComplete(ParserCallback callback) {
			// The new methods hide the base versions so that chained calls keep the
			// EbnfQuantifiableTerm type and Optional, Range and the other quantifier methods stay
			// available.
			this.CompleteCallback = callback;
			return this;
		}

		/// <summary>
		/// Defines the error callback that is called when a parser has an error while attempting to match the notation.
		/// </summary>
		/// <param name="callback">A <see cref="ParserErrorCallback"/> to call when a parser encounters an error.</param>
		/// <returns>This <see cref="EbnfQuantifiableTerm"/> for chaining methods together.</returns>
		/// <exception cref="InvalidOperationException">The associated grammar is compiled and is read-only.</exception>
		public new EbnfQuantifiableTerm OnError(ParserErrorCallback callback) {
			this.ErrorCallback = callback;
			return this;
		}

		/// <summary>
		/// Defines the error callback that continues parsing.
		/// </summary>
		/// <returns>This <see cref="EbnfQuantifiableTerm"/> for chaining methods together.</returns>
		/// <exception cref="InvalidOperationException">The associated grammar is compiled and is read-only.</exception>
		public new EbnfQuantifiableTerm OnErrorContinue() {
			this.ErrorCallback = OnErrorContinueCallback;
			return this;
		}

		/// <summary>
		/// Defines the error callback that ignores errors.
		/// </summary>
		/// <returns>This <see cref="EbnfQuantifiableTerm"/> for chaining methods together.</returns>
		/// <exception cref="InvalidOperationException">The associated grammar is compiled and is read-only.</exception>
		public new EbnfQuantifiableTerm OnErrorIgnore() {
			this.ErrorCallback = OnErrorIgnoreCallback;
			return this;
		}

		/// <summary>
		/// Defines the error callback that marks errors but does not report them.
		/// </summary>
		/// <returns>This <see cref="EbnfQuantifiableTerm"/> for chaining methods together.</returns>
		/// <exception cref="InvalidOperationException">The associated grammar is compiled and is read-only.</exception>
		public new EbnfQuantifiableTerm OnErrorNoReport() {
			this.ErrorCallback = OnErrorNoReportCallback;
			return this;
		}

		/// <summary>
		/// Defines the initialization callback that is called when a parser starts to match the associated production.
		/// </summary>
		/// <param name="callback">A <see cref="ParserCallback"/> to associate with the initialization event.</param>
		/// <returns>This <see cref="EbnfQuantifiableTerm"/> for chaining methods together.</returns>
		/// <exception cref="InvalidOperationException">The associated grammar is compiled and is read-only.</exception>
		public new EbnfQuantifiableTerm OnInitialize(ParserCallback callback) {
			this.InitializeCallback = callback;
			return this;
		}

		/// <summary>
		/// Returns an <see cref="EbnfQuantifier"/> that minimally represents a single, repeatable occurrence of this notaion.
		/// </summary>
		/// <returns>An <see cref="EbnfQuantifier"/> that minimally represents a single, repeatable occurrence of this notaion.</returns>
		public EbnfQuantifier OneOrMore() {
			// A null maximum means no upper bound.
			return this.Range(1, null);
		}

		/// <summary>
		/// Defines the success callback that is called when a parser completes the associated production successfully.
		/// </summary>
		/// <param name="callback">A <see cref="ParserCallback"/> to associate with the success event.</param>
		/// <returns>This <see cref="EbnfQuantifiableTerm"/> for chaining methods together.</returns>
		/// <exception cref="InvalidOperationException">The associated grammar is compiled and is read-only.</exception>
		public new EbnfQuantifiableTerm OnSuccess(ParserCallback callback) {
			this.SuccessCallback = callback;
			return this;
		}

		/// <summary>
		/// Returns an <see cref="EbnfQuantifier"/> that represents a range of repeated occurrences of this notaion.
		/// </summary>
		/// <param name="min">The minimum.</param>
		/// <param name="max">The maximum or null if there is no maximum.</param>
		/// <returns>An <see cref="EbnfQuantifier"/> that represents a range of repeated occurrences of this notaion.</returns>
		public EbnfQuantifier Range(int min, int? max) {
			// The arguments are passed on without checks; any limits on min and max are left to
			// EbnfQuantifier.
			return new EbnfQuantifier(this, min, max);
		}

		/// <summary>
		/// Sets the label for a parser matching the notation.
		/// </summary>
		/// <param name="label">The label.</param>
		/// <returns>This <see cref="EbnfQuantifiableTerm"/> for chaining methods together.</returns>
		/// <exception cref="InvalidOperationException">The associated grammar is compiled and is read-only.</exception>
		public EbnfQuantifiableTerm SetLabel(string label) {
			// This hides the virtual SetLabel rather than overriding it, but it still goes through
			// the virtual Label property, so a concatenation still throws here.
			this.Label = label;
			return this;
		}

		/// <summary>
		/// Returns an <see cref="EbnfQuantifier"/> that minimally represents multiple, optional, and repeated occurrence of this notaion.
		/// </summary>
		/// <returns>An <see cref="EbnfQuantifier"/> that minimally represents multiple, optional, and repeated occurrence of this notaion.</returns>
		public EbnfQuantifier ZeroOrMore() {
			return this.Range(0, null);
		}

	}

}
