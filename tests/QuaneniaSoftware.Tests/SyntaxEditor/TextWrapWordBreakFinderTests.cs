using Windows.UI.Xaml.Media.TextFormatting;
using Xunit;

namespace QuaneniaSoftware.Tests.SyntaxEditor {

	public class TextWrapWordBreakFinderTests {

		/// <summary>
		/// The wrap point found left of an index: the start of the word the index is in, the index of a whitespace or
		/// symbol directly before it, the character after a symbol that ends a word run, or the text start.
		/// </summary>
		[Theory]
		[InlineData("hello world", 8, 6)]
		[InlineData("hello world", 6, 5)]
		[InlineData("a+b", 2, 1)]
		[InlineData("x.foo_bar", 9, 2)]
		[InlineData("hello", 3, 0)]
		public void FindCurrentWordStart(string text, int charIndex, int expected) {
			Assert.Equal(expected, new TextWrapWordBreakFinder().FindCurrentWordStart(text, charIndex));
		}

	}

}
