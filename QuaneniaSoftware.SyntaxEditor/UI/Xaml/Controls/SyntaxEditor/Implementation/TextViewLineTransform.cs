using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Represents a transformation to a <see cref="TextViewLineLayout"/>.
	/// </summary>
	internal struct TextViewLineTransform {
		/// <summary>
		/// Both margins are fixed by the constructor. A default instance has both margins at zero.
		/// </summary>
		private double bottomMargin;
		private double topMargin;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextViewLineTransform"/> structure.
		/// </summary>
		/// <param name="topMargin">The top margin.</param>
		/// <param name="bottomMargin">The bottom margin.</param>
		public TextViewLineTransform(double topMargin, double bottomMargin) {
			this.topMargin = topMargin;
			this.bottomMargin = bottomMargin;
		}

		/// <summary>
		/// Gets the bottom margin.
		/// </summary>
		public double BottomMargin {
			get { return this.bottomMargin; }
		}

		/// <summary>
		/// Gets the top margin.
		/// </summary>
		public double TopMargin {
			get { return this.topMargin; }
		}
	}
}
