namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {

	/// <summary>
	/// Provides the base implementation of a part whose text is written with a format string.
	/// </summary>
	/// <typeparam name="T">The type of the value the part represents.</typeparam>
	public abstract class FormattedPartBase<T> : PartBase<T> {

		private string format;

		/// <summary>
		/// Initializes a new instance of the <see cref="FormattedPartBase{T}"/> class.
		/// </summary>
		protected FormattedPartBase() {
			// A part that is never given a format uses the one its coercion picks for null.
			this.format = this.CoerceFormat(null);
		}

		/// <summary>
		/// Coerces the specified format to one the part supports.
		/// </summary>
		/// <param name="value">The format to coerce.  This parameter can be <c>null</c>.</param>
		/// <returns>
		/// A supported format for the part type.
		/// </returns>
		protected virtual string CoerceFormat(string value) {
			return value;
		}

		/// <summary>
		/// Gets or sets the format of the part.
		/// </summary>
		/// <value>
		/// The format of the part, as coerced by <see cref="CoerceFormat"/>.
		/// </value>
		public string Format {
			get { return this.format; }
			set { this.format = this.CoerceFormat(value); }
		}

	}
}
