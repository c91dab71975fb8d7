namespace QuaneniaSoftware.Text.LanguageSerialization {

	/// <summary>
	/// Represents a reference to a file: either a manifest resource of an assembly, or a file path.
	/// </summary>
	public class FileRef {

		/// <summary>
		/// Gets or sets the name of the assembly holding the manifest resource; empty for the assembly that loads the language.
		/// </summary>
		/// <value>The assembly name.</value>
		public string AssemblyName { get; set; }

		/// <summary>
		/// Gets or sets the path of the file.
		/// </summary>
		/// <value>The file path.</value>
		public string FilePath { get; set; }

		/// <summary>
		/// Gets or sets the name of the manifest resource stream.
		/// </summary>
		/// <value>The manifest resource stream name.</value>
		public string ManifestResourceStreamName { get; set; }

		/// <summary>
		/// Returns the text shown for the reference.
		/// </summary>
		/// <returns>The resource name (with its assembly) or the file path.</returns>
		public override string ToString() {
			if (!string.IsNullOrEmpty(this.ManifestResourceStreamName))
				return this.ManifestResourceStreamName + (string.IsNullOrEmpty(this.AssemblyName) ? string.Empty : ", " + this.AssemblyName);
			return this.FilePath ?? string.Empty;
		}

	}

}
