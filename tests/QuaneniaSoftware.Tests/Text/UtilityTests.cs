using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text.Utility;
using Xunit;

namespace QuaneniaSoftware.Tests.Text {

	public class UtilityTests {

		private class Margin : IKeyedObject, IOrderable {
			public Margin(string key, params Ordering[] orderings) {
				this.Key = key;
				this.Orderings = orderings;
			}

			public string Key { get; private set; }

			public IEnumerable<Ordering> Orderings { get; private set; }
		}

		/// <summary>
		/// Items are placed before or after the keyed items their orderings name, as the editor margins are.
		/// </summary>
		[Fact]
		public void OrderableItemsAreSortedByTheirOrderings() {
			var items = new[] {
				new Margin("Outlining"),
				new Margin("Selection", new Ordering("Outlining", OrderPlacement.Before)),
				new Margin("Line Number", new Ordering("Selection"), new Ordering("Outlining")),
				new Margin("Indicator", new Ordering("Line Number"), new Ordering("Selection"), new Ordering("Outlining")),
				new Margin("Last", new Ordering("Indicator", OrderPlacement.After)),
			};

			Margin[] sorted = OrderableHelper.Sort(items);

			Assert.Equal(new[] { "Indicator", "Line Number", "Selection", "Outlining", "Last" }, sorted.Select(m => m.Key));
		}

		/// <summary>
		/// Indent text is made of tabs and spaces, or of spaces only, and measures back to the same amount.
		/// </summary>
		[Theory]
		[InlineData(false, 4, 10, "\t\t  ")]
		[InlineData(true, 4, 6, "      ")]
		public void IndentTextMeasuresBackToItsAmount(bool autoConvertTabsToSpaces, int tabSize, int amount, string expected) {
			string text = StringHelper.GetIndentText(autoConvertTabsToSpaces, tabSize, amount);

			Assert.Equal(expected, text);
			Assert.Equal(amount, StringHelper.GetIndentAmount(text + "x", tabSize));
		}

		/// <summary>
		/// Pascal-cased keys become descriptions with a space between words.
		/// </summary>
		[Theory]
		[InlineData("ReturnType", "Return Type")]
		[InlineData("XMLFile", "XML File")]
		public void KeysBecomeDescriptions(string key, string expected) {
			Assert.Equal(expected, StringHelper.CreateDescription(key));
		}

		/// <summary>
		/// A keyed collection finds items by key and calls its hooks around each addition.
		/// </summary>
		[Fact]
		public void KeyedCollectionFindsItemsByKeyAndReportsAdditions() {
			var collection = new KeyedSynchronizedCollection<Margin>();
			var added = new List<string>();
			collection.ItemAdded += (sender, e) => added.Add(e.Item.Key);
			collection.Add(new Margin("a"));
			collection.Add(new Margin("b"));

			Assert.Equal(1, collection.IndexOf("b"));
			Assert.Equal("a", collection["a"].Key);
			Assert.Equal(new[] { "a", "b" }, added);
		}
	}
}
