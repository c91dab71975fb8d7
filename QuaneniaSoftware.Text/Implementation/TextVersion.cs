namespace QuaneniaSoftware.Text.Implementation {

	using System.Globalization;

	/// <summary>
	/// Represents the version of a snapshot within its document.
	/// </summary>
	internal class TextVersion : ITextVersion {

		private int number;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextVersion"/> class.
		/// </summary>
		/// <param name="number">The version number.</param>
		public TextVersion(int number) {
			this.number = number;
		}

		/// <summary>
		/// Gets the version number.
		/// </summary>
		public int Number {
			get { return this.number; }
		}

		/// <summary>
		/// Returns the version number.
		/// </summary>
		public override string ToString() {
			return this.number.ToString(CultureInfo.InvariantCulture);
		}
	}
}
