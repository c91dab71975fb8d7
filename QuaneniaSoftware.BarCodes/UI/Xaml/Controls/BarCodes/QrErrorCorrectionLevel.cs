namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes {
	/// <summary>
	/// Specifies a QR error correction level.
	/// </summary>
	public enum QrErrorCorrectionLevel {
	
		/// <summary>
		/// Level L - able to correct up to 7% incorrect bits (conversely this is the level that recovers 93% of the symbol).
		/// </summary>
		L = 0,

		/// <summary>
		/// Level M - able to correct up to 15% incorrect bits (conversely this is the level that recovers 85% of the symbol).
		/// </summary>
		M = 1,

		/// <summary>
		/// Level Q - able to correct up to 25% incorrect bits (conversely this is the level that recovers 75% of the symbol).
		/// </summary>
		Q = 2,

		/// <summary>
		/// Level H - able to correct up to 30% incorrect bits (conversely this is the level that recovers 70% of the symbol).
		/// </summary>
		H = 3

	}

}
