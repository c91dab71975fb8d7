using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Primitives {

	/// <summary>
	/// Represents a polynomial over a Galois field of 256 elements.
	/// </summary>
	internal class Galois256Polynomial {
		/// <summary>
		/// Shared empty array assigned by the prime-only constructor. Nothing writes to it.
		/// </summary>
		private static int[] zeroCoefficient = new int[0];

		/// <summary>
		/// Stored highest degree first: index 0 is the leading term and the last element is the
		/// constant. Leading zeros are trimmed on construction.
		/// </summary>
		private int[] coefficients;
		private Galois256PrimePolynomial prime;

		/// <summary>
		/// Initializes a new instance of the <see cref="Galois256Polynomial"/> class.
		/// </summary>
		/// <param name="prime">The <see cref="Galois256PrimePolynomial"/> that this polynomial is associated with.</param>
		public Galois256Polynomial(Galois256PrimePolynomial prime) {
			this.prime = prime;
			this.coefficients = zeroCoefficient;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Galois256Polynomial"/> class.
		/// </summary>
		/// <param name="prime">The <see cref="Galois256PrimePolynomial"/> that this polynomial is associated with.</param>
		/// <param name="coefficients">The coefficients each item in degree order.</param>
		/// <exception cref="ArgumentNullException"><paramref name="prime"/> is <c>null</c>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="coefficients"/> is <c>null</c> or an empty collection.</exception>
		public Galois256Polynomial(Galois256PrimePolynomial prime, int[] coefficients) {
			if (prime == null)
				throw new ArgumentNullException("prime");
			if ((coefficients == null) || (coefficients.Length == 0))
				throw new ArgumentNullException("coefficients");

			this.prime = prime;

			var coefficientsLength = coefficients.Length;
			// A leading zero is trimmed. For example, {0,0,5,1} becomes {5,1}, with degree 1. An
			// array whose lead is non-zero, or a single element, is kept as given rather than
			// copied.
			if ((coefficientsLength > 1) && (coefficients[0] == 0)) {
				// Leading term must be non-zero for anything except the constant polynomial "0"
				var firstNonZero = 1;
				while ((firstNonZero < coefficientsLength) && (coefficients[firstNonZero] == 0))
					firstNonZero++;

				// When every element is zero, the result shares prime.Zero's coefficient array.
				if (firstNonZero < coefficientsLength) {
					this.coefficients = new int[coefficientsLength - firstNonZero];
					System.Array.Copy(coefficients, firstNonZero, this.coefficients, 0, this.coefficients.Length);
				}
				else
					this.coefficients = prime.Zero.coefficients;
			}
			else
				this.coefficients = coefficients;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Galois256Polynomial"/> class.
		/// </summary>
		/// <param name="prime">The <see cref="Galois256PrimePolynomial"/> that this polynomial is associated with.</param>
		/// <param name="coefficients">The coefficients each item in degree order.</param>
		/// <exception cref="ArgumentNullException"><paramref name="prime"/> is <c>null</c>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="coefficients"/> is <c>null</c> or an empty collection.</exception>
		public Galois256Polynomial(Galois256PrimePolynomial prime, IList<byte> coefficients) {
			if (prime == null)
				throw new ArgumentNullException("prime");
			if ((coefficients == null) || (coefficients.Count == 0))
				throw new ArgumentNullException("coefficients");

			this.prime = prime;

			var coefficientsLength = coefficients.Count;
			if ((coefficientsLength > 1) && (coefficients[0] == 0)) {
				// Leading term must be non-zero for anything except the constant polynomial "0"
				var firstNonZero = 1;
				while ((firstNonZero < coefficientsLength) && (coefficients[firstNonZero] == 0))
					firstNonZero++;

				if (firstNonZero < coefficientsLength) {
					this.coefficients = new int[coefficientsLength - firstNonZero];
					for (var i = firstNonZero; i < coefficients.Count; i++)
						this.coefficients[i - firstNonZero] = coefficients[i];
				}
				else
					this.coefficients = prime.Zero.coefficients;
			}
			else {
				// The bytes are widened into a new int array, so later changes to the list do not
				// reach this polynomial.
				this.coefficients = new int[coefficients.Count];
				for (var i = 0; i < coefficients.Count; i++)
					this.coefficients[i] = coefficients[i];
			}
		}

		/// <summary>
		/// Gets the coefficients.
		/// </summary>
		/// <value>The coefficients.</value>
		public int[] Coefficients {
			// Returns the stored array itself, so writing to it changes this polynomial and any
			// other that shares the array.
			get { return this.coefficients; }
		}

		/// <summary>
		/// Gets the degree of the <see cref="Galois256Polynomial"/>.
		/// </summary>
		/// <value>The degree of the <see cref="Galois256Polynomial"/>.</value>
		public int Degree {
			get { return this.coefficients.Length - 1; }
		}

		/// <summary>
		/// Gets the coefficient of the polynomial for the specified degree.
		/// </summary>
		/// <param name="degree">The degree of the coefficient.</param>
		/// <returns>The coefficient.</returns>
		public int GetCoefficient(int degree) {
			// Degree counts up from the constant term. For {3,0,7}, GetCoefficient(0) is 7 and
			// GetCoefficient(2) is 3. Degrees outside 0..Degree throw IndexOutOfRangeException.
			return this.coefficients[this.coefficients.Length - 1 - degree];
		}

		/// <summary>
		/// Gets a value indicating if the polynomial is zero.
		/// </summary>
		/// <value><c>true</c> if the polynomial is zero; otherwise, <c>false</c>.</value>
		public bool IsZero {
			get { return (this.coefficients.Length == 1) && (this.coefficients[0] == 0); }
		}

		/// <summary>
		/// Returns a polynomial multiplied by a monomial of the given degree and coefficient.
		/// </summary>
		/// <param name="degree">The degree of the monomial to multiply by.</param>
		/// <param name="coefficient">The coefficient of the monomial to multiply by.</param>
		/// <returns>A polynomial multiplied by a monomial of the given degree and coefficient.</returns>
		/// <exception cref="ArgumentException"><paramref name="degree"/> is less than zero.</exception>
		public Galois256Polynomial MultiplyByMonomial(int degree, int coefficient) {
			if (degree < 0)
				throw new ArgumentException("Degree value must be greater than or equal to 0.", "degree");
			if (coefficient == 0)
				return this.prime.Zero;

			var coefficientsLength = this.coefficients.Length;
			// The trailing degree zeros shift every term up by degree. For example, {2,1} times
			// the monomial 1·x^2 gives {2,1,0,0}.
			var product = new int[coefficientsLength + degree];
			for (var i = 0; i < coefficientsLength; i++) {
				// This is the same as the Multiply executed by the "left * right" operator on two polynomials
				product[i] = this.prime.Multiply(this.coefficients[i], coefficient);
			}

			return new Galois256Polynomial(this.prime, product);
		}

		/// <summary>
		/// Calculates and returns the modulus of the first polynomial divided by the second.
		/// </summary>
		/// <param name="left">The left value of the expression.</param>
		/// <param name="right">The right value of the expression.</param>
		/// <returns>The result of the operation.</returns>
		/// <exception cref="ArgumentException">The polynomials do not have the same prime polynomial.</exception>
		/// <exception cref="ArgumentException">Attempting to divide by a divisor containing a term with a coefficient equal to 0.</exception>
		public static Galois256Polynomial operator %(Galois256Polynomial left, Galois256Polynomial right) {
			if (!left.prime.Equals(right.prime))
				throw new ArgumentException("Polynomials do not have same prime polynomial");
			if (right.IsZero)
				throw new ArgumentException("Divide by zero polynomial");
			if (left.IsZero)
				return left;

			var prime = left.prime;
			var quotient = prime.Zero;
			var remainder = left;

			// The inverse of the divisor's leading coefficient is computed once. Each step scales
			// the divisor so its lead matches the remainder's lead.
			var inverseTerm = prime.GetInverseCoefficient(right.GetCoefficient(right.Degree));
			while (remainder.Degree >= right.Degree) {
				var degree = remainder.Degree - right.Degree;
				var term = prime.Multiply(remainder.GetCoefficient(remainder.Degree), inverseTerm);

				quotient = quotient ^ prime.CreateMonomial(degree, term);
				// Subtraction is XOR here, so the matching leading terms cancel. The constructor
				// then trims the zero lead, which lowers Degree on every pass.
				remainder = remainder ^ right.MultiplyByMonomial(degree, term);

				// An exact division leaves nothing to reduce, so the loop ends early.
				if (remainder.IsZero)
					break;
			}

			return remainder;
		}

		/// <summary>
		/// Calculates and returns the non-modulo product of the two specified polynomials.
		/// </summary>
		/// <param name="left">The left value of the expression.</param>
		/// <param name="right">The right value of the expression.</param>
		/// <returns>The result of the operation.</returns>
		/// <exception cref="ArgumentException">The polynomials do not have the same prime polynomial.</exception>
		public static Galois256Polynomial operator *(Galois256Polynomial left, Galois256Polynomial right) {
			if (!left.prime.Equals(right.prime))
				throw new ArgumentException("Polynomials do not have same prime polynomial");
			if (left.IsZero || right.IsZero)
				return new Galois256Polynomial(left.prime);

			var prime = left.prime;
			var leftCoefficients = left.coefficients;
			var leftCoefficientsCount = leftCoefficients.Length;
			var rightCoefficients = right.coefficients;
			var rightCoefficientsCount = rightCoefficients.Length;
			var product = new int[leftCoefficientsCount + rightCoefficientsCount - 1];

			for (var i = 0; i < leftCoefficientsCount; i++) {
				var leftCoeff = leftCoefficients[i];
				for (var j = 0; j < rightCoefficientsCount; j++) {
					var rightCoeff = rightCoefficients[j];
					// Partial products are summed with XOR. Indices add because both arrays are
					// highest first; for example, lengths 2 and 3 give a product of length 4.
					product[i + j] = product[i + j] ^ prime.Multiply(leftCoeff, rightCoeff);
				}
			}

			return new Galois256Polynomial(prime, product);
		}

		/// <summary>
		/// Multiplies the polynomial by the specified scalar value.
		/// </summary>
		/// <param name="left">The left value of the expression.</param>
		/// <param name="right">The right value of the expression.</param>
		/// <returns>The result of the operation.</returns>
		public static Galois256Polynomial operator *(Galois256Polynomial left, int right) {
			if (right == 0)
				return new Galois256Polynomial(left.prime);
			// Multiplying by 1 returns this same instance rather than a copy.
			if (right == 1)
				return left;

			var prime = left.prime;
			var product = new int[left.coefficients.Length];
			for (var i = 0; i < left.coefficients.Length; i++) {
				product[i] = prime.Multiply(left.coefficients[i], right);
			}

			return new Galois256Polynomial(prime, product);
		}

		/// <summary>
		/// Calculates and returns the sum of the two specified polynomials.
		/// </summary>
		/// <param name="left">The left value of the expression.</param>
		/// <param name="right">The right value of the expression.</param>
		/// <returns>The result of the operation.</returns>
		/// <exception cref="ArgumentException">The polynomials do not have the same prime polynomial.</exception>
		public static Galois256Polynomial operator ^(Galois256Polynomial left, Galois256Polynomial right) {
			if (!left.prime.Equals(right.prime))
				throw new ArgumentException("Polynomials do not have same prime polynomial");
			if (left.IsZero)
				return right;
			if (right.IsZero)
				return left;

			var smaller = left.coefficients;
			var larger = right.coefficients;
			if (smaller.Length > larger.Length) {
				smaller = right.coefficients;
				larger = left.coefficients;
			}
			// Both arrays end with the constant, so the shorter one is right-aligned against the
			// longer. For example, {1,2,3} ^ {4,5} gives {1,2^4,3^5}, which is {1,6,6}.
			var sumDiff = larger.Length - smaller.Length;
			var sum = new int[larger.Length];

			for (var i = 0; i < larger.Length; i++) {
				if (i < sumDiff)
					sum[i] = larger[i];
				else
					sum[i] = smaller[i - sumDiff] ^ larger[i];
			}

			// Equal leading terms cancel to zero, and the constructor trims them.
			return new Galois256Polynomial(left.prime, sum);
		}

		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="Galois256Polynomial"/>.
		/// </summary>
		/// <returns>A <see cref="String"/> that represents the current <see cref="Galois256Polynomial"/>.</returns>
		public override string ToString() {
			var degree = this.Degree;
			var result = new StringBuilder();

			for (var i = this.Degree; i >= 0; i--) {
				var coefficient = this.GetCoefficient(i);
				if (coefficient != 0) {
					if (i < degree)
						result.Append(" + ");
					// Coefficients print as powers of the generator a. Exponent 0 means
					// coefficient 1, which is written out only for the constant term.
					var exponent = this.prime.GetExponent(coefficient);
					if ((exponent == 0) && (i == 0))
						result.Append("1");
					else if (exponent == 0)
						result.AppendFormat(CultureInfo.InvariantCulture, "x^{0}", i);
					else if (i == 0)
						result.AppendFormat(CultureInfo.InvariantCulture, "a^{0}", exponent);
					else if (exponent == 1)
						result.AppendFormat(CultureInfo.InvariantCulture, "ax^{0}", i);
					else if (i == 1)
						result.AppendFormat(CultureInfo.InvariantCulture, "a^{0}x", exponent);
					else
						result.AppendFormat(CultureInfo.InvariantCulture, "a^{0}x^{1}", exponent, i);
				}
			}

			return result.ToString();
		}

	}

}
