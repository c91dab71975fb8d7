/*
 * Eight time units; values follow declaration order, so Week (6) is greater than Month (5).
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	public enum TimeUnit {
		Millisecond,
		Second,
		Minute,
		Hour,
		Day,
		Month,
		Week,
		Year,
	}
}
