using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {

	/// <summary>
	/// Represents a combo box of the currencies of the countries and regions known to the system, by name, grouped by initial letter in its dialog.
	/// </summary>
	/// <remarks>
	/// The items are <see cref="RegionInfo"/> objects, one per currency; their <see cref="RegionInfo.ISOCurrencySymbol"/> is the currency code.
	/// </remarks>
	public class CurrencyComboBox : SemanticZoomComboBox {

		/// <summary>
		/// Initializes a new instance of the <c>CurrencyComboBox</c> class.
		/// </summary>
		public CurrencyComboBox() {
			this.DisplayMemberPath = "CurrencyEnglishName";
			this.ItemsSource = GetCurrencies();
		}

		/// <summary>
		/// Returns one region per currency code, ordered by currency name.
		/// </summary>
		/// <returns>The regions standing for the currencies.</returns>
		internal static IList<RegionInfo> GetCurrencies() {
			return CountryComboBox.GetRegions()
				.GroupBy(r => r.ISOCurrencySymbol)
				.Select(g => g.First())
				.OrderBy(r => r.CurrencyEnglishName, StringComparer.CurrentCulture)
				.ToList();
		}

		/// <summary>
		/// Returns the currencies grouped by the initial letter of their name.
		/// </summary>
		/// <returns>The groups.</returns>
		protected override IEnumerable GetGroupedItemsSource() {
			return CreateCharacterJumpListGroupings((IEnumerable<RegionInfo>)this.ItemsSource, r => r.CurrencyEnglishName);
		}
	}
}
