namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Indicators.Implementation {
	#region Using Directives
	using System;
	using QuaneniaSoftware.Text;
	using QuaneniaSoftware.Text.Implementation;
	using QuaneniaSoftware.Text.Tagging;
	using QuaneniaSoftware.Text.Tagging.Implementation;
	#endregion

	/// <summary>
	/// Represents a manager class used to manipulate <see cref="CurrentStatementIndicatorTag"/> tagger <see cref="IDocument"/> instance properties.
	/// </summary>
	internal class CurrentStatementIndicatorManager : SingleTextRangeIndicatorManager<CurrentStatementIndicatorTagger, CurrentStatementIndicatorTag>, ICurrentStatementIndicatorManager {

		/// <summary>
		/// Initializes a new instance of the <see cref="CurrentStatementIndicatorManager"/> class.
		/// </summary>
		/// <param name="manager">The <see cref="IndicatorManager{TTagger}"/> to use.</param>
		/// <exception cref="ArgumentNullException"><paramref name="manager"/> is <see langword="null"/>.</exception>
		public CurrentStatementIndicatorManager(IIndicatorManager manager)
			: base(manager) { }
	}
}
