using System;

namespace QuaneniaSoftware.Text.Parsing {

	/// <summary>
	/// Provides data for an event that reports a change of parse data.
	/// </summary>
	public class ParseDataPropertyChangedEventArgs : EventArgs {

		/// <summary>
		/// Initializes a new instance of the <c>ParseDataPropertyChangedEventArgs</c> class.
		/// </summary>
		/// <param name="oldValue">The old <see cref="IParseData"/>.</param>
		/// <param name="newValue">The new <see cref="IParseData"/>.</param>
		public ParseDataPropertyChangedEventArgs(IParseData oldValue, IParseData newValue) {
			this.OldValue = oldValue;
			this.NewValue = newValue;
		}

		/// <summary>
		/// Gets the new <see cref="IParseData"/>.
		/// </summary>
		/// <value>The new <see cref="IParseData"/>.</value>
		public IParseData NewValue { get; private set; }

		/// <summary>
		/// Gets the old <see cref="IParseData"/>.
		/// </summary>
		/// <value>The old <see cref="IParseData"/>.</value>
		public IParseData OldValue { get; private set; }

	}

}
