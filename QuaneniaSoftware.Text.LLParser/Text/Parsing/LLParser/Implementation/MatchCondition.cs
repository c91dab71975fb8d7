namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	using QuaneniaSoftware.Products.Text;
	using QuaneniaSoftware.Text.Lexing;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;

	/// <summary>
	/// Defines a set of conditions for matching within an LL parser.
	/// </summary>
	internal class MatchCondition : IMatchCondition {

		private HashSet<ParserCanMatchCallback> callbacks;
		/// <summary>
		/// Token ID -1 stands for the end of input, as TokenReaderBase sets IsAtEnd on it.
		/// </summary>
		private HashSet<int> tokenIds = new HashSet<int>();

		/// <summary>
		/// Initializes a new instance of the <see cref="MatchCondition"/> class.
		/// </summary>
		/// <param name="matchTerminals">One or more <see cref="Terminal"/> instances to match.  If a specified terminal has no ID, that specific terminal is not added to the condition.</param>
		public MatchCondition(params Terminal[] matchTerminals) {
			if (matchTerminals != null) {
				foreach (Terminal matchTerminal in matchTerminals) {
					if ((matchTerminal != null) && (matchTerminal.Id.HasValue)) {
						// Terminals without an ID are left out, so they can never satisfy this
						// condition.
						if (!tokenIds.Contains(matchTerminal.Id.Value)) tokenIds.Add(matchTerminal.Id.Value);
					}
				}
			}
		}

		/// <summary>
		/// Gets the total callback count, which can be zero.
		/// </summary>
		/// <value>The total callback count, which can be zero.</value>
		public int CallbackCount {
			get { return ((this.callbacks == null) ? 0 : this.callbacks.Count); }
		}

		#region IMatchCondition Members

		/// <summary>
		/// Gets a value indicating whether the condition is satisfied by the current token of the specified token reader.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the condition is satisifed by the current token of the specified token reader; otherwise, <see langword="false"/>.
		/// </value>
		public bool CanMatch(ITokenReader reader) {
			// At end?
			if (!reader.IsAtEnd) return this.tokenIds.Contains(reader.LookAheadToken.Id);
			else return this.tokenIds.Contains(-1);
		}

		/// <summary>
		/// Gets whether a specified state can satisfy all registered callbacks and the current token.
		/// </summary>
		/// <param name="state">The parser state for which to determine if a match can occur.</param>
		/// <returns>Whether a match can occur.</returns>
		public bool CanMatchWithCallbacks(IParserState state) {
			// At end?
			if (!state.TokenReader.IsAtEnd) {
				// First test the current token
				if (this.tokenIds.Contains(state.TokenReader.LookAheadToken.Id)) return true;
				
				// Next loop through the callbacks
				if (this.callbacks != null) {
					// Callbacks are tried only when the current token is not in the set, and only
					// before the end of input.
					foreach (ParserCanMatchCallback callback in this.callbacks) {
						if (callback(state)) return true;
					}
				}
				return false;
			}
			else return this.tokenIds.Contains(-1);
		}
		#endregion

		#region Object Method Overrides

		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
		/// <returns>
		/// <see langword="true"/> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <see langword="false"/>.
		/// </returns>
		public override bool Equals(object obj) {
			MatchCondition otherCondition = obj as MatchCondition;
			if (otherCondition != null) {
				// Equal only when token sets match and both have callbacks with matching sets, or
				// neither has a callback set at all.
				if (this.tokenIds.SetEquals(otherCondition.tokenIds)) {
					if (this.callbacks != null) {
						if (otherCondition.callbacks != null) return this.callbacks.SetEquals(otherCondition.callbacks);
					}
					else if (otherCondition.callbacks == null) return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Gets the first set for the condition.
		/// </summary>
		/// <param name="grammar">The grammar being used.</param>
		/// <returns>The first set, or <see langword="null"/> if the grammar isn't compiled.</returns>
		public IEnumerable<Terminal> GetFirstSet(Grammar grammar) {
			if (grammar == null) throw new ArgumentNullException("grammar");
			if (!grammar.IsCompiled) return null;

			List<Terminal> result = new List<Terminal>();
			foreach (Terminal terminal in grammar.CompiledData.Terminals) {
				// Terminals come back in the grammar's own order, not the order the IDs were
				// added.
				if ((terminal.Id.HasValue) && (this.tokenIds.Contains(terminal.Id.Value))) result.Add(terminal);
			}
			return result;
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>
		/// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
		/// </returns>
		public override int GetHashCode() {
			// Uses the set instance's own hash code, which is by reference; two equal conditions
			// can still hash differently.
			return this.tokenIds.GetHashCode();
		}

		#endregion

		/// <summary>
		/// Gets an intersecting token ID.
		/// </summary>
		/// <param name="otherCondition">The other <see cref="MatchCondition"/> to check.</param>
		public int? GetIntersectingTokenId(MatchCondition otherCondition) {
			if ((otherCondition != null) && (this.tokenIds.Overlaps(otherCondition.tokenIds))) {
				HashSet<int> intersection = new HashSet<int>(this.tokenIds);
				intersection.IntersectWith(otherCondition.tokenIds);
				// When several IDs are shared only one is returned, and which one is not fixed.
				if (intersection.Count > 0) return intersection.First();
			}
			return null;
		}

		/// <summary>
		/// Returns whether this <see cref="MatchCondition"/> actually has one or more callbacks registered.
		/// </summary>
		/// <value>Whether this <see cref="MatchCondition"/> actually has one or more callbacks registered.</value>
		public bool HasCallbacks {
			get { return ((this.callbacks != null) && (this.callbacks.Count > 0)); }
		}

		/// <summary>
		/// Merges a specified <see cref="MatchCondition"/> into the current condition.
		/// </summary>
		/// <param name="otherCondition">The other <see cref="MatchCondition"/> to merge.</param>
		public void Merge(MatchCondition otherCondition) {
			if (otherCondition == null) return;
			
			this.tokenIds.UnionWith(otherCondition.tokenIds);

			if (otherCondition.callbacks != null) {
				if (this.callbacks == null) this.callbacks = new HashSet<ParserCanMatchCallback>();
				// Callbacks are merged by delegate equality, so adding the same callback twice
				// keeps one copy.
				this.callbacks.UnionWith(otherCondition.callbacks);
			}
		}

		/// <summary>
		/// Sets a callback that indicates if a specific state will pass this condition.
		/// </summary>
		/// <param name="callback">The callback to register.</param>
		public void SetCallback(ParserCanMatchCallback callback) {
			if (callback == null) throw new ArgumentNullException("callback");
			if (this.callbacks == null) this.callbacks = new HashSet<ParserCanMatchCallback>();
			if (!this.callbacks.Contains(callback)) this.callbacks.Add(callback);
		}

	}
}
