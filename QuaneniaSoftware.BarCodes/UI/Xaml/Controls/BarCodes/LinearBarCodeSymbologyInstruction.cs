using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes {
	/// <summary>
	/// Specifies an instruction pertaining to drawing linear bar code symbology.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Symbology")]
	[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "BarCode")]
	public enum LinearBarCodeSymbologyInstruction {

		/// <summary>
		/// Black bar - module size is 1.
		/// </summary>
		Black1 = 0,

		/// <summary>
		/// Black bar - module size is 2.
		/// </summary>
		Black2 = 1,

		/// <summary>
		/// Black bar - module size is 3.
		/// </summary>
		Black3 = 2,

		/// <summary>
		/// Black bar - module size is 4.
		/// </summary>
		Black4 = 3,

		/// <summary>
		/// Black bar - module size is 2 - ascender.
		/// </summary>
		BlackAscender2 = 4,

		/// <summary>
		/// Black bar - module size is 2 - descender.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Descender")]
		BlackDescender2 = 5,

		/// <summary>
		/// Black bar - module size is 2 - half descender.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Descender")]
		BlackHalfDescender2 = 6,

		/// <summary>
		/// Black bar - module size is 2 - half tracker.
		/// </summary>
		BlackHalfTracker2 = 7,

		/// <summary>
		/// White bar - module size is 1.
		/// </summary>
		White1 = 8,

		/// <summary>
		/// White bar - module size is 2.
		/// </summary>
		White2 = 9,

		/// <summary>
		/// White bar - module size is 3.
		/// </summary>
		White3 = 10,

		/// <summary>
		/// White bar - module size is 4.
		/// </summary>
		White4 = 11,

		/// <summary>
		/// A control character.
		/// </summary>
		ControlCharacterStart = 12,

		/// <summary>
		/// A character to encode.
		/// </summary>
		EncodedCharacterStart = 13,

		/// <summary>
		/// The end of a character definition.
		/// </summary>
		CharacterEnd = 14

	}

}
