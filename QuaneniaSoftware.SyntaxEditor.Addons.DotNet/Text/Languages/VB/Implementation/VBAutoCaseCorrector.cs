using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Analysis.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Lexing.Implementation;
using System;
using System.Collections.Generic;
namespace QuaneniaSoftware.Text.Languages.VB.Implementation {
	
	/// <summary>
	/// Represents a case corrector that uses VB specific keyword case.
	/// </summary>
	public class VBAutoCaseCorrector : AutoCaseCorrector {
		
		// Fields
		private Dictionary<int, String> idToKeywordCache;
		
		/// <summary>
		/// When overridden by a derived class, returns the text that should be used for the
		/// specified token as determined by the case rules.
		/// </summary>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> containing the text.</param>
		/// <param name="token">An <see cref="IToken"/> for which to return replacement text.</param>
		/// <returns>The case-correct string of text.</returns>
		protected override string GetCaseCorrectText(ITextSnapshot snapshot, IToken token) {
			// Check for keyword
			if (token != null)
				if ((VBTokenId.IsKeywordClassificationType(token.Id)) || (VBTokenId.IsPreprocessorKeywordClassificationType(token.Id))) {
					// Only keyword tokens that carry the ContinueParserAnalysis flag are
					// corrected. Other tokens return null, which leaves their text unchanged.
					IMergableToken mergableToken = token as IMergableToken;
					if ((mergableToken != null) && (mergableToken.HasFlag(MergableLexerFlags.ContinueParserAnalysis))) {
						// Return the keyword for the ID
						string keyword = GetKeyword(token.Id);
						return keyword;
					}
				}
			return null;
		}
		
		/// <summary>
		/// Gets the keyword for the specified token id.
		/// </summary>
		/// <param name="tokenId">The token id.</param>
		/// <returns>The keyword.</returns>
		private string GetKeyword(int tokenId) {
			// The cache is created lazily on first use and belongs to this instance; it has no
			// locking.
			if (idToKeywordCache == null)
				idToKeywordCache = new Dictionary<int, String>();

			string keyword;
			if (!idToKeywordCache.TryGetValue(tokenId, out keyword)) {
				// Cache miss
				keyword = new VBTokenId().GetDescription(tokenId);
				idToKeywordCache[tokenId] = keyword;
			}

			return keyword;
		}
	}
}
