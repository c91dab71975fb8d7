using System;
using System.IO;
using System.Threading.Tasks;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {

	/// <summary>
	/// Holds the file data of a compiled assembly (location, size, last write time), which tell
	/// whether a cached reflection of it is stale.
	/// </summary>
	internal class BinaryAssemblyMetadata : IBinaryAssemblyMetadata {

		/// <summary>
		/// Initializes a new instance of the <see cref="BinaryAssemblyMetadata"/> class.
		/// </summary>
		public BinaryAssemblyMetadata() {}

		/// <summary>
		/// Initializes a new instance of the <see cref="BinaryAssemblyMetadata"/> class for a file,
		/// whose size and time are read by <see cref="InitializeAsync"/>.
		/// </summary>
		/// <param name="location">The path of the assembly file, or <c>null</c> for an assembly that has none.</param>
		public BinaryAssemblyMetadata(string location) {
			this.Location = location;
		}

		/// <summary>
		/// Reads the size and last write time of the file at <see cref="Location"/>; both stay
		/// <c>null</c> when there is no location or no such file.
		/// </summary>
		/// <returns>A task that completes when the data are read.</returns>
		public Task InitializeAsync() {
			return Task.Run(() => {
				if (!String.IsNullOrEmpty(this.Location)) {
					try {
						FileInfo fileInfo = new FileInfo(this.Location);
						if (fileInfo.Exists) {
							this.LastModifiedDateTime = fileInfo.LastWriteTimeUtc;
							this.Size = fileInfo.Length;
						}
					}
					catch (ArgumentException) {
						// Occurs when the path is invalid
					}
					catch (IOException) {
					}
					catch (NotSupportedException) {
					}
					catch (UnauthorizedAccessException) {
					}
				}
			});
		}

		/// <summary>
		/// Gets or sets the last write time of the file.
		/// </summary>
		/// <value>The last write time, or <c>null</c> if unknown.</value>
		public DateTime? LastModifiedDateTime { get; set; }

		/// <summary>
		/// Gets or sets the path of the file.
		/// </summary>
		/// <value>The path of the file.</value>
		public string Location { get; set; }

		/// <summary>
		/// Gets or sets the size of the file in bytes.
		/// </summary>
		/// <value>The size, or <c>null</c> if unknown.</value>
		public long? Size { get; set; }

	}
}
