namespace QuaneniaSoftware.Products.Charts {

	/// <summary>Specifies the text resources available.</summary>
	public enum SRName {
		ExAxisTypeNotSupported,
		ExTypeNotSupported,
		UIChartLegendSeriesLabel,
		UIOtherPieSliceLabel,
	}
}
