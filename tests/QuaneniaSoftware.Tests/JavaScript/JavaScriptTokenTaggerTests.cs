/*
 * Lexes one line of JavaScript in a document from the shared test language and has the token
 * tagger classify each non-whitespace token, using a provider whose classification types carry
 * plain keys. Tokens are read in order until the snapshot ends or no token comes back, and the
 * collected keys, with null for an unclassified token, are compared with the expected sequence.
 */
using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.JavaScript;
using QuaneniaSoftware.Text.Languages.JavaScript.Implementation;
using QuaneniaSoftware.Text.Lexing;
using Xunit;

namespace QuaneniaSoftware.Tests.JavaScript {

	/// <summary>
	/// The JavaScript token tagger gives each JavaScript token the classification type it is highlighted with.
	/// </summary>
	[Collection("AmbientParseRequestDispatcher")]
	public class JavaScriptTokenTaggerTests {

		/// <summary>
		/// Each type's key is its own property name, so every collected key names the category a
		/// token fell into.
		/// </summary>
		private class ClassificationTypes : IJavaScriptClassificationTypeProvider {
			public IClassificationType Comment { get; } = new ClassificationType("Comment");
			public IClassificationType Identifier { get; } = new ClassificationType("Identifier");
			public IClassificationType Keyword { get; } = new ClassificationType("Keyword");
			public IClassificationType Number { get; } = new ClassificationType("Number");
			public IClassificationType Operator { get; } = new ClassificationType("Operator");
			public IClassificationType String { get; } = new ClassificationType("String");
		}

		/// <summary>
		/// Keywords, names, strings, numbers and comments are classified; punctuation and operators are not.
		/// </summary>
		[Fact]
		public void TokensAreClassified() {
			CodeDocument document = JavaScriptTestLanguage.CreateJavaScriptDocument("var x = 'a' + 0x1F; // c");
			JavaScriptTokenTagger tagger = new JavaScriptTokenTagger(document, new ClassificationTypes());

			ITextSnapshotReader reader = document.CurrentSnapshot.GetReader(0);
			List<string> keys = new List<string>();
			while (!reader.IsAtSnapshotEnd) {
				IToken token = reader.ReadToken();
				// The break ends the loop if the reader gives no token before the end of the
				// snapshot is reached.
				if (token == null)
					break;
				// Skipping whitespace leaves eight tokens: var, x, =, 'a', +, 0x1F, ; and the
				// comment.
				if (token.Id != JavaScriptTokenId.Whitespace) {
					IClassificationType classificationType = tagger.ClassifyToken(token);
					keys.Add(classificationType != null ? classificationType.Key : null);
				}
			}

			// The three nulls are the '=', '+' and ';' tokens, which the tagger leaves
			// unclassified.
			Assert.Equal(new[] { "Keyword", "Identifier", null, "String", null, "Number", null, "Comment" }, keys);
		}

	}

}
