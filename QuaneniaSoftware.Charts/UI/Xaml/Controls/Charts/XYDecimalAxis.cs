using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	/// <summary>
	/// Implements an <strong>X</strong> or <strong>Y</strong> axis for use in a <see cref="XYChart"/> with values operated upon as <see cref="System.Decimal"/> types.
	/// </summary>
	public class XYDecimalAxis : XYDecimalAxisBase<object> {

		/// <summary>
		/// Initializes a new instance of the <see cref="XYDecimalAxis"/> class. 
		/// </summary>
		public XYDecimalAxis() : base() {}

	}

}
