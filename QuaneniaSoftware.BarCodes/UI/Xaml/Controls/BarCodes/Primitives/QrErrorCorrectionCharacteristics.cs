using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Primitives {
	/// <summary>
	/// Represents error-correction characteristics for a specific data encoding capacity and error correction level.
	/// </summary>
	internal class QrErrorCorrectionCharacteristics {

		/// <summary>
		/// Initializes a new instance of the <see cref="QrErrorCorrectionCharacteristics"/> class.
		/// </summary>
		/// <param name="blocksCount">The number of blocks.</param>
		/// <param name="totalCodewordsCount">The total number of codewords.</param>
		/// <param name="dataCodewordsCount">The number of data codewords.</param>
		public QrErrorCorrectionCharacteristics(int blocksCount, int totalCodewordsCount, int dataCodewordsCount) {
			// Only the error-correction count is stored, not the total; the total can be recovered
			// as data plus error-correction codewords. For example, 26 total and 19 data gives 7
			// error-correction codewords.
			this.BlocksCount = blocksCount;
			this.ErrorCorrectionCodewordsCount = totalCodewordsCount - dataCodewordsCount;
			this.DataCodewordsCount = dataCodewordsCount;
		}

		/// <summary>
		/// Gets or sets the <see cref="BlocksCount"/> property.
		/// </summary>
		public int BlocksCount { get; set; }

		/// <summary>
		/// Gets or sets the <see cref="ErrorCorrectionCodewordsCount"/> property.
		/// </summary>
		public int ErrorCorrectionCodewordsCount { get; set; }

		/// <summary>
		/// Gets or sets the <see cref="DataCodewordsCount"/> property.
		/// </summary>
		public int DataCodewordsCount { get; set; }
	}
}
