namespace QuaneniaSoftware.Text.Parsing {

	/// <summary>
	/// Provides the base requirements for the result of a parse operation.
	/// </summary>
	public interface IParseData {
	}

}
