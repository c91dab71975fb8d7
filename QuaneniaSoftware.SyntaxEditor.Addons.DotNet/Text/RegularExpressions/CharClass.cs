using System;
using System.Collections;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.RegularExpressions {

	/// <summary>
	/// Represents a class of characters, each character of the string it is built from being a member.
	/// </summary>
	internal class CharClass : IEnumerable<char> {

		private HashSet<char> characters;

		/// <summary>
		/// Initializes a new instance of the <see cref="CharClass"/> class.
		/// </summary>
		/// <param name="characters">The characters of the class; every character is taken literally.</param>
		public CharClass(string characters) {
			if (characters == null)
				throw new ArgumentNullException("characters");
			this.characters = new HashSet<char>(characters);
		}

		/// <summary>
		/// Returns whether the specified character is in the class.
		/// </summary>
		/// <param name="ch">The character to examine.</param>
		/// <returns><see langword="true"/> if the character is in the class; otherwise, <see langword="false"/>.</returns>
		public bool Contains(char ch) {
			return this.characters.Contains(ch);
		}

		/// <summary>
		/// Returns an enumerator over the characters of the class.
		/// </summary>
		/// <returns>An enumerator over the characters of the class.</returns>
		public IEnumerator<char> GetEnumerator() {
			return this.characters.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}

	}

}
