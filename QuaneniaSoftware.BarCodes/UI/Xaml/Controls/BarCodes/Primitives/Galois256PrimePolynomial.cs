using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Primitives {

	/// <summary>
	/// Represents a prime polynomial for a Galois field of 256 elements.
	/// </summary>
	/// <remarks>
	/// A prime polynomial for a Galois field of 256 items can be defined with the following equation:
	/// 
	///        8    4    3    2
	/// x  +  x  +  x  +  x  +  1
	///        
	/// Common implementations will represent the polynomial using its binary representation because GF(256)
	/// and its prime polynomial have been moved to GF(2)[X]/(p(X)) where p(X) is a prime, irreducible
	/// polynomial of degree 8.
	/// 
	///        8    4    3    2
	/// x  +  x  +  x  +  x  +  1  =  100011101
	/// 
	/// Binary numbers can be correlated to integers, so it is even more common to represent the prime polynomial as an integer.
	/// 
	/// 100011101  =  285
	/// 
	/// In this type of primitive polynomial, certain characteristics hold true:
	/// 
	/// There are 256 elements including zero and one. zero and one have special designations as the additive identity and
	/// multiplicative identity, respectively.
	/// 
	/// The set of non-zero elements form a cyclic group of 255 elements under group multiplication.
	/// 
	/// Given an alpha that is a generator for this cyclic group, a group generator, it is possible to generate a collection of
	/// polynomials that can be added and multiplied.  This collection describes a ring, to be specific a vector space
	/// of dimension eight over the finite field of GF(2).
	/// 
	/// </remarks>
	internal class Galois256PrimePolynomial {
		private const int size = 256;
		private int[] coefficientToExponentTable = new int[size];
		private int[] exponentToCoefficientTable = new int[size];

		/// <summary>
		/// Initializes a new instance of the <see cref="Galois256PrimePolynomial"/> class.
		/// </summary>
		/// <param name="p">An irreducible polynomial of degree 8 in binary notation.</param>
		public Galois256PrimePolynomial(int p) {
			// Builds successive powers of the generator. Each step doubles the value; reaching 256
			// sets the degree-8 bit, which XOR with p clears, keeping values in 0..255. With p =
			// 285, 128 doubles to 256, and 256 ^ 285 gives 29.
			var x = 1;
			for (var i = 0; i < size; i++) {
				this.exponentToCoefficientTable[i] = x;
				x <<= 1;
				if (x >= size)
					x ^= p;
			}

			// Only exponents 0..254 are mapped, because entry 255 repeats the value 1 of exponent
			// 0. Coefficient 0 has no logarithm, so its entry stays 0 and must not be relied on.
			for (var i = 0; i < 255; i++)
				this.coefficientToExponentTable[this.exponentToCoefficientTable[i]] = i;

			// Zero is created after both tables are filled.
			this.Zero = new Galois256Polynomial(this);
		}

		/// <summary>
		/// Creates a monomial using the parameters provided.
		/// </summary>
		/// <param name="degree">The degree of the monomial.</param>
		/// <param name="coefficient">The coefficient value.</param>
		/// <returns>A <see cref="Galois256Polynomial"/> equal to a monomial using the parameters provided.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="degree"/> is less than zero.</exception>
		public Galois256Polynomial CreateMonomial(int degree, int coefficient) {
			if (degree < 0)
				throw new ArgumentOutOfRangeException("degree");

			if (coefficient == 0)
				return this.Zero;

			// Highest degree first: the coefficient is followed by degree zeros. For example,
			// degree 2 and coefficient 5 give {5,0,0}.
			var result = new int[degree + 1];
			result[0] = coefficient;
			return new Galois256Polynomial(this, result);
		}

		/// <summary>
		/// Gets the Galois field coefficient for the specified exponent.
		/// </summary>
		/// <param name="exponent">The exponent to get the Galois field coefficient for.</param>
		/// <returns>The Galois field coefficient for the specified exponent.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="exponent"/> is less than zero or greater than 255.</exception>
		public int GetCoefficient(int exponent) {
			if ((exponent < 0) || (exponent >= this.exponentToCoefficientTable.Length))
				throw new ArgumentOutOfRangeException("exponent");

			return this.exponentToCoefficientTable[exponent];
		}

		/// <summary>
		/// Gets the exponent for the specified Galois field coefficient.
		/// </summary>
		/// <param name="coefficient">The Galois field coefficient to get the exponent for.</param>
		/// <returns>The exponent for the specified Galois field coefficient.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="coefficient"/> is zero or less, or greater than 255.</exception>
		public int GetExponent(int coefficient) {
			if ((coefficient <= 0) || (coefficient >= this.coefficientToExponentTable.Length))
				throw new ArgumentOutOfRangeException("coefficient");

			return this.coefficientToExponentTable[coefficient];
		}

		/// <summary>
		/// Gets the multiplicative inverse of the specified Galois field coefficient.
		/// </summary>
		/// <param name="coefficient">The Galois field coefficient to get the inverse for.</param>
		/// <returns>The coefficient that multiplied by <paramref name="coefficient"/> yields one.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="coefficient"/> is zero or less, or greater than 255.</exception>
		public int GetInverseCoefficient(int coefficient) {
			if ((coefficient <= 0) || (coefficient >= this.exponentToCoefficientTable.Length))
				throw new ArgumentOutOfRangeException("coefficient");

			// a^e times a^(255-e) equals a^255, which is 1. For coefficient 1 the exponent is 0,
			// and index 255 holds 1.
			return this.exponentToCoefficientTable[255 - this.coefficientToExponentTable[coefficient]];
		}

		/// <summary>
		/// Computes the product of the two values.
		/// </summary>
		/// <param name="left">The first value.</param>
		/// <param name="right">The second value.</param>
		/// <returns>The result of the multiplication.</returns>
		public int Multiply(int left, int right) {
			if ((left == 0) || (right == 0))
				return 0;
			if (left == 1)
				return right;
			if (right == 1)
				return left;

			// Logarithms add modulo 255 because the non-zero elements form a cyclic group of order
			// 255. Zero is handled first because it has no logarithm.
			return this.exponentToCoefficientTable[(this.coefficientToExponentTable[left] + this.coefficientToExponentTable[right]) % 255];
		}

		/// <summary>
		/// Gets a <see cref="Galois256Polynomial"/> instance representing zero.
		/// </summary>
		public Galois256Polynomial Zero {
			get;
			private set;
		}

	}

}
