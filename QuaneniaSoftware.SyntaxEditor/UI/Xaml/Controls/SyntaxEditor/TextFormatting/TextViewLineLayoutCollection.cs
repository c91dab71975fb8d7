using System.Collections.Generic;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting {

	/// <summary>
	/// Represents the line layouts that one layout pass of a view made visible, in top to bottom order.
	/// </summary>
	internal class TextViewLineLayoutCollection : List<TextViewLineLayout> {

		/// <summary>
		/// Initializes a new instance of the <see cref="TextViewLineLayoutCollection"/> class.
		/// </summary>
		public TextViewLineLayoutCollection() {
			this.RequestedFirstVisiblePosition = TextPosition.Empty;
		}

		/// <summary>
		/// Gets or sets the number of layouts that are fully visible.
		/// </summary>
		/// <value>The number of fully visible layouts.</value>
		public int FullyVisibleCount { get; set; }

		/// <summary>
		/// Gets or sets the first visible position the layout pass scrolled back to, so that no empty space is left
		/// below the last line.
		/// </summary>
		/// <value>The requested first visible position, or <see cref="TextPosition.Empty"/> when the view's own one stands.</value>
		public TextPosition RequestedFirstVisiblePosition { get; set; }

	}

}
