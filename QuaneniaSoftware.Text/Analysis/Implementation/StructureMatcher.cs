namespace QuaneniaSoftware.Text.Analysis.Implementation {

	using System.Collections.Generic;
	using QuaneniaSoftware.Text.Lexing;

	/// <summary>
	/// Represents a structure matcher that finds the brace, parenthesis or square brace matching the one at an
	/// offset, by the ids of the tokens that the language's lexer gives them.
	/// </summary>
	public class StructureMatcher : IStructureMatcher {

		/// <summary>
		/// Gets or sets the id of close curly brace tokens.
		/// </summary>
		/// <value>The token id, or <c>null</c> if curly braces are not matched.</value>
		public int? CloseCurlyBraceTokenId { get; set; }

		/// <summary>
		/// Gets or sets the id of close parenthesis tokens.
		/// </summary>
		/// <value>The token id, or <c>null</c> if parentheses are not matched.</value>
		public int? CloseParenthesisTokenId { get; set; }

		/// <summary>
		/// Gets or sets the id of close square brace tokens.
		/// </summary>
		/// <value>The token id, or <c>null</c> if square braces are not matched.</value>
		public int? CloseSquareBraceTokenId { get; set; }

		/// <summary>
		/// Gets or sets the id of open curly brace tokens.
		/// </summary>
		/// <value>The token id, or <c>null</c> if curly braces are not matched.</value>
		public int? OpenCurlyBraceTokenId { get; set; }

		/// <summary>
		/// Gets or sets the id of open parenthesis tokens.
		/// </summary>
		/// <value>The token id, or <c>null</c> if parentheses are not matched.</value>
		public int? OpenParenthesisTokenId { get; set; }

		/// <summary>
		/// Gets or sets the id of open square brace tokens.
		/// </summary>
		/// <value>The token id, or <c>null</c> if square braces are not matched.</value>
		public int? OpenSquareBraceTokenId { get; set; }

		/// <summary>
		/// Returns the id of the token that pairs with a token of the specified id, and whether the token opens the pair.
		/// </summary>
		/// <returns><c>true</c> if the id is one of a pair; otherwise, <c>false</c>.</returns>
		private bool TryGetPartnerId(int id, out int partnerId, out bool isOpen) {
			int?[,] pairs = new int?[,] {
				{ this.OpenCurlyBraceTokenId, this.CloseCurlyBraceTokenId },
				{ this.OpenParenthesisTokenId, this.CloseParenthesisTokenId },
				{ this.OpenSquareBraceTokenId, this.CloseSquareBraceTokenId },
			};
			for (int index = 0; index < pairs.GetLength(0); index++) {
				int? open = pairs[index, 0];
				int? close = pairs[index, 1];
				if ((!open.HasValue) || (!close.HasValue))
					continue;
				if (id == open.Value) {
					partnerId = close.Value;
					isOpen = true;
					return true;
				}
				if (id == close.Value) {
					partnerId = open.Value;
					isOpen = false;
					return true;
				}
			}
			partnerId = 0;
			isOpen = false;
			return false;
		}

		/// <summary>
		/// Finds the brace matching the one at the specified offset.
		/// </summary>
		/// <param name="snapshotOffset">The offset.</param>
		/// <returns>The result of the match, or <c>null</c> if there is no brace at the offset.</returns>
		public IStructureMatchResultSet Match(TextSnapshotOffset snapshotOffset) {
			return this.Match(snapshotOffset, null);
		}

		/// <summary>
		/// Finds the brace matching the one at the specified offset: the brace that starts at the offset, or else the
		/// one that ends there. The results are the two braces in document order, or only the source brace when it
		/// has no match.
		/// </summary>
		/// <param name="snapshotOffset">The offset.</param>
		/// <param name="options">The options, or <c>null</c>.</param>
		/// <returns>The result of the match, or <c>null</c> if there is no brace at the offset.</returns>
		public IStructureMatchResultSet Match(TextSnapshotOffset snapshotOffset, IStructureMatchOptions options) {
			if (snapshotOffset.IsDeleted)
				return null;

			ITextSnapshot snapshot = snapshotOffset.Snapshot;
			ITextSnapshotReader reader = snapshot.GetReader(snapshotOffset.Offset);
			int partnerId;
			bool isOpen;

			// The token at the offset, else the token just before it
			IToken source = reader.Token;
			if ((source == null) || (source.StartOffset != snapshotOffset.Offset) || (!this.TryGetPartnerId(source.Id, out partnerId, out isOpen))) {
				source = reader.PeekTokenReverse();
				if ((source == null) || (source.EndOffset != snapshotOffset.Offset) || (!this.TryGetPartnerId(source.Id, out partnerId, out isOpen)))
					return null;
			}

			// Walk the tokens away from the source, counting nested pairs of the same kind
			reader.Offset = source.StartOffset;
			IToken match = null;
			int depth = 0;
			while (isOpen ? reader.GoToNextToken() : reader.GoToPreviousToken()) {
				IToken token = reader.Token;
				if (token == null)
					break;
				if (token.Id == source.Id)
					depth++;
				else if (token.Id == partnerId) {
					if (depth == 0) {
						match = token;
						break;
					}
					depth--;
				}
			}

			bool isNavigationRequest = (options != null) && (options.IsNavigationRequest);
			List<IStructureMatchResult> results = new List<IStructureMatchResult>();
			results.Add(CreateResult(snapshot, source, isOpen, true, isNavigationRequest));
			if (match != null) {
				StructureMatchResult matchResult = CreateResult(snapshot, match, !isOpen, false, isNavigationRequest);
				if (isOpen)
					results.Add(matchResult);
				else
					results.Insert(0, matchResult);
			}
			return new StructureMatchResultSet(results);
		}

		/// <summary>
		/// Creates the result of a brace; navigating goes before an open brace and after a close brace, so that
		/// selecting from one to the other takes in the whole block.
		/// </summary>
		private static StructureMatchResult CreateResult(ITextSnapshot snapshot, IToken token, bool isOpen, bool isSource, bool isNavigationRequest) {
			StructureMatchResult result = new StructureMatchResult(new TextSnapshotRange(snapshot, token.TextRange)) { IsSource = isSource };
			if (isNavigationRequest)
				result.NavigationSnapshotOffset = (isOpen ? token.StartOffset : token.EndOffset);
			return result;
		}
	}
}
