namespace QuaneniaSoftware.Text.Implementation {

	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using QuaneniaSoftware.Text.Lexing;
	using QuaneniaSoftware.Text.Lexing.Implementation;

	/// <summary>
	/// The token members of the snapshot reader: the snapshot is lexed, once, by the lexer of its document's language,
	/// and the reader moves over those tokens.
	/// </summary>
	internal partial class TextSnapshotReader {

		/// <summary>
		/// The tokens of a snapshot and the lexer that made them.
		/// </summary>
		private sealed class SnapshotTokens {

			public SnapshotTokens(IMergableLexer lexer, List<IToken> tokens) {
				this.Lexer = lexer;
				this.Tokens = tokens;
			}

			public IMergableLexer Lexer { get; private set; }

			public List<IToken> Tokens { get; private set; }

		}

		private static readonly List<IToken> noTokens = new List<IToken>();
		private static readonly ConditionalWeakTable<ITextSnapshot, SnapshotTokens> snapshotTokens = new ConditionalWeakTable<ITextSnapshot, SnapshotTokens>();

		/// <summary>
		/// Returns the index of the token that contains the offset, or <c>-1</c>.
		/// </summary>
		private static int FindTokenIndex(List<IToken> tokens, int offset) {
			int low = 0;
			int high = tokens.Count - 1;
			while (low <= high) {
				int middle = low + (high - low) / 2;
				IToken token = tokens[middle];
				if (offset < token.StartOffset)
					high = middle - 1;
				else if (offset >= token.EndOffset)
					low = middle + 1;
				else
					return middle;
			}
			return -1;
		}

		/// <summary>
		/// Returns the number of tokens that start before the offset, which is the index of the token at or after it.
		/// </summary>
		private static int CountTokensBefore(List<IToken> tokens, int offset) {
			int low = 0;
			int high = tokens.Count;
			while (low < high) {
				int middle = low + (high - low) / 2;
				if (tokens[middle].StartOffset < offset)
					low = middle + 1;
				else
					high = middle;
			}
			return low;
		}

		/// <summary>
		/// Returns the tokens of the snapshot, lexing it on first use with the lexer of the document's language; no
		/// tokens when the document has no language with a mergable lexer.
		/// </summary>
		private List<IToken> GetTokens() {
			ITextSnapshot snapshot = this.Snapshot;
			ICodeDocument document = (snapshot != null ? snapshot.Document as ICodeDocument : null);
			ISyntaxLanguage language = (document != null ? document.Language : null);
			IMergableLexer lexer = (language != null ? language.GetLexer() as IMergableLexer : null);
			if (lexer == null)
				return noTokens;

			SnapshotTokens data;
			if ((!snapshotTokens.TryGetValue(snapshot, out data)) || (data.Lexer != lexer)) {
				// The language may change while the snapshot stays the same
				data = new SnapshotTokens(lexer, Lex(snapshot, lexer));
				snapshotTokens.AddOrUpdate(snapshot, data);
			}
			return data.Tokens;
		}

		/// <summary>
		/// Returns the index of the token at the reader's offset: the token that contains it, or the count of tokens
		/// when the offset is after the last one.
		/// </summary>
		private int GetCurrentTokenIndex(List<IToken> tokens) {
			int offset = this.Offset;
			int index = FindTokenIndex(tokens, offset);
			return (index != -1 ? index : CountTokensBefore(tokens, offset));
		}

		/// <summary>
		/// Moves to the start of the token before the one at the offset (to the snapshot start if there is none).
		/// </summary>
		/// <returns><c>true</c> if the reader moved to a token; otherwise, <c>false</c>.</returns>
		public bool GoToPreviousToken() {
			List<IToken> tokens = this.GetTokens();
			int index = this.GetCurrentTokenIndex(tokens) - 1;
			if ((index < 0) || (index >= tokens.Count)) {
				this.Offset = 0;
				return false;
			}

			this.Offset = tokens[index].StartOffset;
			return true;
		}

		/// <summary>
		/// Moves back token by token until a token satisfies the predicate.
		/// </summary>
		/// <param name="predicate">The condition the token must meet.</param>
		/// <returns><c>true</c> if such a token was found; otherwise, <c>false</c> (the reader is then at the snapshot start).</returns>
		public bool GoToPreviousToken(Predicate<IToken> predicate) {
			if (predicate == null)
				throw new ArgumentNullException("predicate");

			while (this.GoToPreviousToken()) {
				if (predicate(this.Token))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Moves back to the token that opens the bracket pair whose close token is at the offset, skipping nested pairs.
		/// </summary>
		/// <param name="closeTokenId">The id of the close token.</param>
		/// <param name="openTokenId">The id of the open token.</param>
		/// <returns><c>true</c> if the open token was found; otherwise, <c>false</c> (the reader then stays where it was).</returns>
		public bool GoToPreviousMatchingTokenById(int closeTokenId, int openTokenId) {
			int originalOffset = this.Offset;
			int depth = 0;
			while (this.GoToPreviousToken()) {
				int id = this.Token.Id;
				if (id == closeTokenId)
					depth++;
				else if (id == openTokenId) {
					if (depth == 0)
						return true;
					depth--;
				}
			}

			this.Offset = originalOffset;
			return false;
		}

		/// <summary>
		/// Moves back token by token until a token has one of the specified ids.
		/// </summary>
		/// <param name="tokenIds">The token ids to look for.</param>
		/// <returns><c>true</c> if such a token was found; otherwise, <c>false</c> (the reader is then at the snapshot start).</returns>
		public bool GoToPreviousTokenWithId(params int[] tokenIds) {
			if (tokenIds == null)
				throw new ArgumentNullException("tokenIds");

			return this.GoToPreviousToken(delegate(IToken token) { return (Array.IndexOf(tokenIds, token.Id) != -1); });
		}

		/// <summary>
		/// Moves to the start of the token at the offset.
		/// </summary>
		/// <returns><c>true</c> if there is a token at the offset; otherwise, <c>false</c>.</returns>
		public bool GoToCurrentTokenStart() {
			IToken token = this.Token;
			if (token == null)
				return false;

			this.Offset = token.StartOffset;
			return true;
		}

		/// <summary>
		/// Moves to the start of the token after the one at the offset (to the snapshot end if there is none).
		/// </summary>
		/// <returns><c>true</c> if the reader moved to a token; otherwise, <c>false</c>.</returns>
		public bool GoToNextToken() {
			List<IToken> tokens = this.GetTokens();
			int offset = this.Offset;
			int index = FindTokenIndex(tokens, offset);
			index = (index != -1 ? index + 1 : CountTokensBefore(tokens, offset));
			if (index >= tokens.Count) {
				this.Offset = this.Snapshot.Length;
				return false;
			}

			this.Offset = tokens[index].StartOffset;
			return true;
		}

		/// <summary>
		/// Moves on token by token until a token satisfies the predicate.
		/// </summary>
		/// <param name="predicate">The condition the token must meet.</param>
		/// <returns><c>true</c> if such a token was found; otherwise, <c>false</c> (the reader is then at the snapshot end).</returns>
		public bool GoToNextToken(Predicate<IToken> predicate) {
			if (predicate == null)
				throw new ArgumentNullException("predicate");

			while (this.GoToNextToken()) {
				if (predicate(this.Token))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Moves on token by token until a token has one of the specified ids.
		/// </summary>
		/// <param name="tokenIds">The token ids to look for.</param>
		/// <returns><c>true</c> if such a token was found; otherwise, <c>false</c> (the reader is then at the snapshot end).</returns>
		public bool GoToNextTokenWithId(params int[] tokenIds) {
			if (tokenIds == null)
				throw new ArgumentNullException("tokenIds");

			return this.GoToNextToken(delegate(IToken token) { return (Array.IndexOf(tokenIds, token.Id) != -1); });
		}

		/// <summary>
		/// Gets whether the offset is at the start of a token.
		/// </summary>
		/// <value><c>true</c> if the offset is at the start of a token; otherwise, <c>false</c>.</value>
		public bool IsAtTokenStart {
			get {
				IToken token = this.Token;
				return (token != null) && (token.StartOffset == this.Offset);
			}
		}

		/// <summary>
		/// Lexes the whole snapshot.
		/// </summary>
		private static List<IToken> Lex(ITextSnapshot snapshot, IMergableLexer lexer) {
			ITextBufferReader reader = snapshot.GetMergedBufferReader();
			reader.Offset = 0;

			List<IToken> tokens = new List<IToken>();
			MergableLexerCoordinator coordinator = MergableLexerCoordinator.Create(reader, lexer);
			while (true) {
				IToken token = coordinator.GetNextToken();
				if (token.Id == -1)
					break;
				tokens.Add(token);
			}
			return tokens;
		}

		/// <summary>
		/// Returns the token at the offset, without moving.
		/// </summary>
		/// <returns>The <see cref="IToken"/> that <see cref="ReadToken"/> would return, or <c>null</c>.</returns>
		public IToken PeekToken() {
			return this.Token;
		}

		/// <summary>
		/// Returns the token before the offset (the one that contains the previous character), without moving.
		/// </summary>
		/// <returns>The <see cref="IToken"/> that <see cref="ReadTokenReverse"/> would return, or <c>null</c>.</returns>
		public IToken PeekTokenReverse() {
			int offset = this.Offset;
			if (offset <= 0)
				return null;

			List<IToken> tokens = this.GetTokens();
			int index = FindTokenIndex(tokens, offset - 1);
			return (index != -1 ? tokens[index] : null);
		}

		/// <summary>
		/// Returns the token at the offset and moves to its end, which is the start of the next token.
		/// </summary>
		/// <returns>The <see cref="IToken"/> that was read, or <c>null</c> at the snapshot end.</returns>
		public IToken ReadToken() {
			IToken token = this.Token;
			if (token != null)
				this.Offset = token.EndOffset;
			return token;
		}

		/// <summary>
		/// Returns the token before the offset (the one that contains the previous character) and moves to its start.
		/// </summary>
		/// <returns>The <see cref="IToken"/> that was read, or <c>null</c> at the snapshot start.</returns>
		public IToken ReadTokenReverse() {
			IToken token = this.PeekTokenReverse();
			if (token != null)
				this.Offset = token.StartOffset;
			return token;
		}

		/// <summary>
		/// Gets the token that contains the offset.
		/// </summary>
		/// <value>The <see cref="IToken"/> at the offset, or <c>null</c> at the snapshot end or when there are no tokens.</value>
		public IToken Token {
			get {
				List<IToken> tokens = this.GetTokens();
				int index = FindTokenIndex(tokens, this.Offset);
				return (index != -1 ? tokens[index] : null);
			}
		}

		/// <summary>
		/// Gets the text of the token that contains the offset.
		/// </summary>
		/// <value>The text of the <see cref="Token"/>, or <c>null</c> if there is none.</value>
		public string TokenText {
			get {
				IToken token = this.Token;
				return (token != null ? this.Snapshot.GetSubstring(token.StartOffset, token.Length) : null);
			}
		}

	}

}
