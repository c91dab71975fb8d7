namespace QuaneniaSoftware.Products.MicroCharts {

	/// <summary>Specifies the text resources available.</summary>
	public enum SRName {
		ExTypeNotSupported,
	}
}
