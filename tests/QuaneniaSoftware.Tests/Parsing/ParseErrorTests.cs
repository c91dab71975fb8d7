using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.Parsing {

	/// <summary>
	/// The parse errors that grammars report and the squiggle tagger displays.
	/// </summary>
	public class ParseErrorTests {

		/// <summary>
		/// An error carries its level, text and position range, and its classification type follows its level.
		/// </summary>
		[Fact]
		public void ParseErrorCarriesLevelTextAndRange() {
			TextPositionRange range = new TextPositionRange(new TextPosition(1, 2), new TextPosition(1, 5));
			IParseError error = new ParseError(ParseErrorLevel.Warning, "Unexpected token", range);

			Assert.Equal(ParseErrorLevel.Warning, error.Level);
			Assert.Equal("Unexpected token", error.Description);
			Assert.Equal(range, error.PositionRange);
			Assert.NotEqual(new ParseError(ParseErrorLevel.Error, "x", range).ClassificationType.Key, error.ClassificationType.Key);
		}

	}

}
