/*
 * Supplies a readable stream for assembly documentation stored in a file, splitting the path into
 * a folder and file name and resolving them through Windows Storage. Each call reads the file's
 * modified time and size, and calls Refresh when either differs from the values seen last, before
 * opening the stream.
 */
namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	using System;
    using System.Diagnostics.CodeAnalysis;
	using System.IO;
    using System.Threading.Tasks;
	using Windows.Storage;
	using Windows.Storage.FileProperties;

	/// <summary>
	/// Implements <see cref="IAssemblyDocumentation"/> defined in a file on the file system.
	/// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    public class FileAssemblyDocumentation : StreamAssemblyDocumentationBase {

        /// <summary>
        /// Starts as null, so the first successful read always differs from it and triggers
        /// Refresh.
        /// </summary>
        private DateTime? fileLastModifiedDateTime = null;
        private long fileSize = 0;
        private string path;

        /// <summary>
        /// Initializes a new instance of the <see cref="FileAssemblyDocumentation"/> class.
        /// </summary>
        /// <param name="path">A path to a file.</param>
        public FileAssemblyDocumentation(string path) {
            // An empty path also throws ArgumentNullException, not ArgumentException.
            if (string.IsNullOrEmpty(path))
                throw new ArgumentNullException("path");

            this.path = path;
        }

		/// <summary>
        /// Asynchronously gets the <see cref="Stream"/>.
		/// </summary>
        protected override async Task<Stream> GetStreamAsync() {
            Stream result = null;

            try {
                var directoryName = Path.GetDirectoryName(this.path);
                var fileName = Path.GetFileName(this.path);
                // A bare name such as "doc.xml" has an empty directory part, so no folder is
                // looked up and the result stays null.
                if (!String.IsNullOrEmpty(directoryName) && !String.IsNullOrEmpty(fileName)) {
                    var folder = await StorageFolder.GetFolderFromPathAsync(directoryName);
                    if (folder != null) {
                        if (await folder.FileExistsAsync(fileName)) {
                            var file = await folder.GetFileAsync(fileName);
                            if (file != null) {
                                var basicProperties = await file.GetBasicPropertiesAsync();
                                if (basicProperties != null) {
	                                // Only the DateTime part of the DateTimeOffset is kept, so the
	                                // offset takes no part in the comparison.
	                                var fileLastModifiedDateTime = basicProperties.DateModified.DateTime;
    	                            var fileSize = (long)basicProperties.Size;
                                    // A change in either value marks the file as changed.
                                    if (this.fileLastModifiedDateTime != fileLastModifiedDateTime || this.fileSize != fileSize) {
                                        this.fileLastModifiedDateTime = fileLastModifiedDateTime;
                                        this.fileSize = fileSize;
                                        this.Refresh();
                                    }

	                                result = await file.OpenStreamForReadAsync();
                                }
                            }
                        }
                    }
                }
            }
            catch {}

            // Null means a bad path, a missing file or any exception swallowed by the catch above.
            return result;
		}
	}
}
