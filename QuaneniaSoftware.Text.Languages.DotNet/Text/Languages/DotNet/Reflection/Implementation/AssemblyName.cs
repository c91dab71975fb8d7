using System;
using System.Globalization;
using System.Text;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {

	/// <summary>
	/// Represents the identity of an assembly: its simple name, version, culture and public key token.
	/// </summary>
	public class AssemblyName : IAssemblyName {

		/// <summary>
		/// Initializes a new instance of the <see cref="AssemblyName"/> class.
		/// </summary>
		/// <param name="name">The simple name of the assembly.</param>
		public AssemblyName(string name) {
			if (name == null) throw new ArgumentNullException("name");
			this.Name = name;
		}

		/// <summary>
		/// Gets or sets the culture, <c>null</c> for a culture-neutral assembly.
		/// </summary>
		/// <value>The culture name.</value>
		public string Culture { get; set; }

		/// <summary>
		/// Determines whether the specified object is an <see cref="IAssemblyName"/> for the same assembly.
		/// </summary>
		/// <param name="obj">The object to compare with this instance.</param>
		/// <returns><c>true</c> if the full names are equal ignoring case; otherwise, <c>false</c>.</returns>
		public override bool Equals(object obj) {
			IAssemblyName other = obj as IAssemblyName;
			return ((other != null) && (string.Compare(this.FullName, other.FullName, StringComparison.OrdinalIgnoreCase) == 0));
		}

		/// <summary>
		/// Gets the full name, e.g. "System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089".
		/// </summary>
		/// <value>The full name of the assembly.</value>
		public string FullName {
			get {
				StringBuilder text = new StringBuilder(this.Name);
				if (this.Version != null)
					text.Append(", Version=").Append(this.Version.ToString());
				text.Append(", Culture=").Append(String.IsNullOrEmpty(this.Culture) ? "neutral" : this.Culture);
				text.Append(", PublicKeyToken=");
				if ((this.PublicKeyToken == null) || (this.PublicKeyToken.Length == 0))
					text.Append("null");
				else {
					foreach (byte b in this.PublicKeyToken)
						text.Append(b.ToString("x2", CultureInfo.InvariantCulture));
				}
				return text.ToString();
			}
		}

		/// <summary>
		/// Returns a hash code for this instance, consistent with <see cref="Equals"/>.
		/// </summary>
		/// <returns>A hash code for this instance.</returns>
		public override int GetHashCode() {
			return StringComparer.OrdinalIgnoreCase.GetHashCode(this.FullName);
		}

		/// <summary>
		/// Gets the simple name of the assembly.
		/// </summary>
		/// <value>The simple name of the assembly.</value>
		public string Name { get; private set; }

		/// <summary>
		/// Parses an assembly full name.
		/// </summary>
		/// <param name="fullName">The full name, e.g. "System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; a simple name alone is accepted.</param>
		/// <returns>The parsed <see cref="AssemblyName"/>.</returns>
		public static AssemblyName ParseFullName(string fullName) {
			if (fullName == null) throw new ArgumentNullException("fullName");

			System.Reflection.AssemblyName parsedName = new System.Reflection.AssemblyName(fullName);
			AssemblyName result = new AssemblyName(parsedName.Name);
			result.Version = parsedName.Version;
			if ((parsedName.CultureName != null) && (parsedName.CultureName.Length > 0))
				result.Culture = parsedName.CultureName;
			result.PublicKeyToken = parsedName.GetPublicKeyToken();
			return result;
		}

		/// <summary>
		/// Gets or sets the public key token, <c>null</c> or empty for an assembly without a strong name.
		/// </summary>
		/// <value>The public key token.</value>
		public byte[] PublicKeyToken { get; set; }

		/// <summary>
		/// Returns the full name.
		/// </summary>
		/// <returns>The full name of the assembly.</returns>
		public override string ToString() {
			return this.FullName;
		}

		/// <summary>
		/// Gets or sets the version.
		/// </summary>
		/// <value>The version, or <c>null</c> if none is given.</value>
		public Version Version { get; set; }

	}
}
