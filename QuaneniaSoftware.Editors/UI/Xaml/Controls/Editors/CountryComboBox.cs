using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {

	/// <summary>
	/// Represents a combo box of the countries and regions known to the system, by display name, grouped by initial letter in its dialog.
	/// </summary>
	/// <remarks>
	/// The items are <see cref="RegionInfo"/> objects; <see cref="Windows.UI.Xaml.Controls.Primitives.Selector.SelectedItem"/> is the chosen region.
	/// </remarks>
	public class CountryComboBox : SemanticZoomComboBox {

		/// <summary>
		/// Initializes a new instance of the <c>CountryComboBox</c> class.
		/// </summary>
		public CountryComboBox() {
			this.DisplayMemberPath = "DisplayName";
			this.ItemsSource = GetRegions();
		}

		/// <summary>
		/// Returns one region per country or region of the system's specific cultures, ordered by display name.
		/// </summary>
		/// <returns>The regions.</returns>
		internal static IList<RegionInfo> GetRegions() {
			var regions = new Dictionary<string, RegionInfo>();
			foreach (var culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures)) {
				RegionInfo region;
				try {
					region = new RegionInfo(culture.Name);
				}
				catch (ArgumentException) {
					continue;
				}
				// Regions whose code is not two letters are not countries (such as "World" or "Latin America").
				if ((region.TwoLetterISORegionName.Length == 2) && (!Char.IsDigit(region.TwoLetterISORegionName[0])) && (!regions.ContainsKey(region.TwoLetterISORegionName)))
					regions.Add(region.TwoLetterISORegionName, region);
			}
			return regions.Values.OrderBy(r => r.DisplayName, StringComparer.CurrentCulture).ToList();
		}

		/// <summary>
		/// Returns the regions grouped by the initial letter of their display name.
		/// </summary>
		/// <returns>The groups.</returns>
		protected override IEnumerable GetGroupedItemsSource() {
			return CreateCharacterJumpListGroupings((IEnumerable<RegionInfo>)this.ItemsSource, r => r.DisplayName);
		}
	}
}
