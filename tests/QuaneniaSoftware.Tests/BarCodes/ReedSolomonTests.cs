using System.Collections.Generic;
using QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Primitives;
using Xunit;

namespace QuaneniaSoftware.Tests.BarCodes {

	public class ReedSolomonTests {

		/// <summary>
		/// The QR standard's worked example: "HELLO WORLD" as version 1-M gives 16 data codewords and these 10 error correction codewords.
		/// </summary>
		[Fact]
		public void ErrorCorrectionCodewordsOfAQrBlock() {
			var prime = new Galois256PrimePolynomial(285);
			var data = new List<byte> { 32, 91, 11, 120, 209, 114, 220, 77, 67, 64, 236, 17, 236, 17, 236, 17 };

			// The generator is the product of (x + a^i) for i below the error correction degree, as QrCodeSymbology builds it
			var generator = new Galois256Polynomial(prime, new int[] { 1 });
			for (int i = 0; i < 10; i++)
				generator = generator * new Galois256Polynomial(prime, new int[] { 1, prime.GetCoefficient(i) });

			var remainder = new Galois256Polynomial(prime, data).MultiplyByMonomial(10, 1) % generator;

			Assert.Equal(new[] { 196, 35, 39, 119, 235, 215, 231, 226, 93, 23 }, remainder.Coefficients);
		}
	}
}
