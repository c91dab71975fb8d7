/*
 * Lists five aggregation choices; Average is declared first, so it has value 0 and is the enum's
 * default.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	public enum AggregationKind {
		Average,
		Maximum,
		Minimum,
		First,
		Last,
	}
}
