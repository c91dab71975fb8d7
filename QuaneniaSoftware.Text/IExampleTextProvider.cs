namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Provides example text that shows the features of a language.
	/// </summary>
	public interface IExampleTextProvider {

		/// <summary>
		/// Gets the example text.
		/// </summary>
		/// <value>The example text.</value>
		string ExampleText { get; }

	}

}
