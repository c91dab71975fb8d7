#region Imports

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Resolution.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Utility;
using Windows.Storage;
using Windows.Storage.FileProperties;

#endregion

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {

	/// <summary>
	/// Implements a file-system based package repository.
	/// </summary>
	public class FileBasedPackageRepository : IPackageRepository {

		private const string ReflectionFileSuffix = "Reflection.dat";

		private PackageCacheUpdater updater;
		private object mutex = new object();

		/// <summary>
		/// Initializes a new instance of the <see cref="FileBasedPackageRepository"/> class.
		/// </summary>
		/// <param name="cachePath">The initial cache path.</param>
		public FileBasedPackageRepository(string cachePath) {
			this.CachePath = cachePath;

			this.updater = new PackageCacheUpdater(this);
		}

		/// <summary>
		/// Creates a new package definition given the passed information.
		/// </summary>
		/// <param name="version">The version of Python to use.</param>
		/// <param name="path">The package path.</param>
		/// <param name="packageContents">The contents of the package.</param>
		/// <returns>
		/// A <see cref="PackageDefinition"/> instance.
		/// </returns>
		private static async Task<IPackageDefinition> CreatePackageDefinitionAsync(PythonVersion version, string path, IEnumerable<IStorageItem> packageContents) {
			List<IPackageReference> packageReferences = new List<IPackageReference>();
			List<IModuleDefinition> moduleDefinitions = new List<IModuleDefinition>();

			PythonParser parser = null;

			if (packageContents != null) {
				IProject project = null;
				foreach (IStorageItem item in packageContents) {
					if (item != null) {
						// File
						StorageFile file = item as StorageFile;
						if ((file != null) && (!(string.IsNullOrEmpty(file.Path)))) {
							string fileText = (await FileSystemHelper.GetModuleTextAsync(file.Path)) ?? string.Empty;

							if (parser == null)
								parser = new PythonParser(version);

							// One parser is created lazily and reused for every module in the
							// package; a package with no files never creates one.
							IPythonParseData parseData = ParseCode(parser, fileText) as IPythonParseData;
							if (parseData != null) {
								CompilationUnit compilationUnit = parseData.Ast as CompilationUnit;
								if (compilationUnit != null) {
									// The project is created only once a module parses, and import
									// recursion is limited to one level so resolving a module does
									// not pull in its whole import graph.
									if (project == null) {
										project = new Project(version);
										((Resolver)project.Resolver).MaximumImportRecursionLevel = 1;
									}

									IModuleDefinition moduleDefinition = project.Resolver.LoadAndResolveModule(file.Path, compilationUnit, false);
									if (moduleDefinition != null) {
										// The module is kept only if its file properties can be
										// read, so every stored module has a modification time in
										// UTC and a size.
										BasicProperties properties = await file.GetBasicPropertiesAsync();
										if (properties != null) {
											moduleDefinition.FileLastModifiedDateTime = properties.DateModified.ToUniversalTime().DateTime;
											moduleDefinition.FileSize = (long)properties.Size;

											moduleDefinitions.Add(moduleDefinition);
										}
									}
								}
							}
						}
						else {
							// Subfolders are recorded only as references; their own definitions
							// come from separate queued updates.
							StorageFolder folder = item as StorageFolder;
							if ((folder != null) && (!(string.IsNullOrEmpty(folder.Path))))
								packageReferences.Add(new PackageReference(folder.Path));
						}
					}
				}
			}

			PackageDefinition packageDefinition = new PackageDefinition(version, path);
			// Collections stay unset when empty rather than holding empty lists.
			if (packageReferences.Count > 0)
				packageDefinition.childPackages = PackageReferenceCollection.Create(packageReferences);
			if (moduleDefinitions.Count > 0)
				packageDefinition.modules = ModuleDefinitionCollection.Create(moduleDefinitions);

			return packageDefinition;
		}

		/// <summary>
		/// Returns the cached reflection filename for the passed path.
		/// </summary>
		/// <param name="version">The version.</param>
		/// <param name="path">The path.</param>
		/// <returns>
		/// The cached reflection filename for the passed path.
		/// </returns>
		private static string GetCachedReflectionFilename(PythonVersion version, string path) {
			// The filename part alone is not unique across folders, so the path hash is appended;
			// the metadata path check on load guards against two paths sharing one hash. For a
			// path ending in "lib" with version 2 the name looks like
			// "lib-v2-<hex>.Reflection.dat".
			int hashCode = (path != null ? FileSystemHelper.GetStableHashCode(path) : 0);
			string filename = (path != null ? Path.GetFileName(path) : null);
			// Every version other than Version2 maps to "3".
			string versionString = "3";
			if (version == PythonVersion.Version2)
				versionString = "2";
			return string.Format(CultureInfo.InvariantCulture, "{0}-v{1}-{2}.{3}", filename, versionString, hashCode.ToString("x", CultureInfo.InvariantCulture), ReflectionFileSuffix);
		}

		/// <summary>
		/// Parses text with the passed parser and returns the <see cref="IParseData"/> from the parse.
		/// </summary>
		/// <param name="parser">The <see cref="PythonParser"/> to use.</param>
		/// <param name="text">The text to parse.</param>
		/// <returns>
		/// The <see cref="IParseData"/> from the parse.
		/// </returns>
		/// <exception cref="ArgumentNullException"><paramref name="parser"/> is <see langword="null"/>.</exception>
		private static IParseData ParseCode(PythonParser parser, string text) {
			if (parser == null)
				throw new ArgumentNullException("parser");

			CodeDocument codeDocument = new CodeDocument();
			codeDocument.SetText(text);

			// The parse reads the whole document from offset zero of its current snapshot.
			ITextBufferReader bufferReader = codeDocument.CurrentSnapshot.GetReader(0).BufferReader;
			// A fresh GUID key keeps each one-off module parse distinct.
			ParseRequest parseRequest = new ParseRequest(Guid.NewGuid().ToString(), bufferReader, parser, codeDocument);
			parseRequest.Snapshot = codeDocument.CurrentSnapshot;

			return parser.Parse(parseRequest);
		}

		/// <summary>
		/// Updates the package cache by parsing the contents of the specified path.
		/// </summary>
		/// <param name="version">The version of Python to use.</param>
		/// <param name="path">The package path.</param>
		/// <returns>
		/// A <see cref="System.Threading.Tasks.Task"/> instance representing the status of the asynchronous operation.
		/// </returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private async Task UpdatePackageCacheFileAsync(PythonVersion version, string path) {
			// Check the cache
			if (!(string.IsNullOrEmpty(this.CachePath))) {
				// Get the package contents
				IList<IStorageItem> packageContents = await FileSystemHelper.GetChildPackageOrModulesAsync(path, true, true);
				if (packageContents == null)
					return;

				int packageContentsHashCode = await FileSystemHelper.GetPackageHashCodeAsync(packageContents);
				string cachedReflectionFilename = GetCachedReflectionFilename(version, path);
				PackageSerializer packageSerializer = new PackageSerializer();
				IPackageDefinitionMetadata packageDefinitionMetadata = null;

				// Check to see if the cache file already exists up-to-date
				try {
					StorageFolder rootFolder = await StorageFolder.GetFolderFromPathAsync(this.CachePath);
					if (rootFolder != null) {
						IReadOnlyList<StorageFile> files = await rootFolder.GetFilesAsync();
						// Listing the folder first avoids relying on GetFileAsync throwing for a
						// missing file; the name match ignores case.
						if (files.Any(f => string.Compare(f.Name, cachedReflectionFilename, StringComparison.OrdinalIgnoreCase) == 0)) {
							// Get the existing file
							StorageFile cacheFile = await rootFolder.GetFileAsync(cachedReflectionFilename);
							if (cacheFile != null) {
								using (Stream cacheStream = await cacheFile.OpenStreamForReadAsync())
									packageDefinitionMetadata = packageSerializer.LoadMetadataFromStream(cacheStream);
							}
						}
					}
				}
				catch (ArgumentException) {
					// Suppress
				}
				catch (FileNotFoundException) {
					// Suppress
				}
				catch (IOException) {
					// Suppress
				}
				catch (NotSupportedException) {
					// Suppress
				}
				catch (System.Security.SecurityException) {
					// Suppress
				}
				catch (UnauthorizedAccessException) {
					// Suppress
				}

				// Check that the cache file is up-to-date
				if (packageDefinitionMetadata != null) {
					// A cache file is reused only when it was written for this exact path and the
					// hash of the current folder contents still matches; any added, removed or
					// changed item forces a rebuild.
					if ((packageDefinitionMetadata.Path != path) || (packageDefinitionMetadata.HashCode != packageContentsHashCode))
						packageDefinitionMetadata = null;
				}
				if (packageDefinitionMetadata == null) {
					// Generate the package definition
					IPackageDefinition packageDefinition = await CreatePackageDefinitionAsync(version, path, packageContents);
					if (packageDefinition != null) {
						if (!(string.IsNullOrEmpty(packageDefinition.Path))) {
							StorageFolder rootFolder = null;
							try {
								rootFolder = await StorageFolder.GetFolderFromPathAsync(this.CachePath);
							}
							catch (ArgumentException) {
								// Suppress
							}
							catch (IOException) {
								// Suppress
							}
							catch (NotSupportedException) {
								// Suppress
							}
							catch (System.Security.SecurityException) {
								// Suppress
							}
							catch (UnauthorizedAccessException) {
								// Suppress
							}

							// If the cache folder does not exist yet, it is created under its
							// parent; OpenIfExists tolerates another update creating it at the
							// same moment.
							if (rootFolder == null) {
								string parentPath = Path.GetDirectoryName(this.CachePath);
								try {
									StorageFolder parentFolder = await StorageFolder.GetFolderFromPathAsync(parentPath);
									if (parentFolder != null)
										rootFolder = await parentFolder.CreateFolderAsync(Path.GetFileName(this.CachePath), CreationCollisionOption.OpenIfExists);
								}
								catch (ArgumentException) {
									// Suppress
								}
								catch (IOException) {
									// Suppress
								}
								catch (NotSupportedException) {
									// Suppress
								}
								catch (System.Security.SecurityException) {
									// Suppress
								}
								catch (UnauthorizedAccessException) {
									// Suppress
								}
							}

							if (rootFolder != null) {
								try {
									// ReplaceExisting overwrites a stale cache file for the same
									// package.
									StorageFile cacheFile = await rootFolder.CreateFileAsync(cachedReflectionFilename, CreationCollisionOption.ReplaceExisting);
									if (cacheFile != null) {
										using (Stream cacheStream = await cacheFile.OpenStreamForWriteAsync())
											packageSerializer.SaveToStream(packageDefinition, cacheStream, packageContentsHashCode);
									}
								}
								catch (ArgumentException) {
									// Suppress
								}
								catch (FileNotFoundException) {
									// Suppress
								}
								catch (IOException) {
									// Suppress
								}
								catch (NotSupportedException) {
									// Suppress
								}
								catch (System.Security.SecurityException) {
									// Suppress
								}
								catch (UnauthorizedAccessException) {
									// Suppress
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the cache path used by the repository.
		/// </summary>
		/// <value>
		/// A file system path.
		/// </value>
		public string CachePath { get; set; }

		/// <summary>
		/// Returns information about the specified package.
		/// </summary>
		/// <param name="version">The version of Python to use.</param>
		/// <param name="path">The package path.</param>
		/// <returns>
		/// A <see cref="System.Threading.Tasks.Task"/> instance representing the status of the asynchronous operation.
		/// </returns>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is <see langword="null"/>.</exception>
		public async Task<IPackageDefinition> GetPackageDefinitionAsync(PythonVersion version, string path) {
			// An empty path is rejected too, not only null.
			if (string.IsNullOrEmpty(path))
				throw new ArgumentNullException("path");

			// Check the cache
			if (!(string.IsNullOrEmpty(this.CachePath))) {
				string cachedReflectionFilename = GetCachedReflectionFilename(version, path);
				PackageSerializer packageSerializer = new PackageSerializer();
				// The file name is derived the same way as when the cache was written, so both
				// sides must keep using GetCachedReflectionFilename.
				string filename = Path.Combine(new string[] { this.CachePath, cachedReflectionFilename });
				IPackageDefinition packageDefinition = null;

				// Attempt to load the cache file
				try {
					StorageFile file = await StorageFile.GetFileFromPathAsync(filename);
					if (file != null) {
						using (Stream stream = await file.OpenStreamForReadAsync())
							packageDefinition = packageSerializer.LoadFromStream(stream);
					}
				}
				catch (ArgumentException) {
					// Suppress
				}
				catch (FileNotFoundException) {
					// Suppress
				}
				catch (IOException) {
					// Suppress
				}
				catch (NotSupportedException) {
					// Suppress
				}
				catch (System.Security.SecurityException) {
					// Suppress
				}
				catch (UnauthorizedAccessException) {
					// Suppress
				}

				// Ensure the cached definition is for the requested path
				if ((packageDefinition != null) && (packageDefinition.Path != path))
					packageDefinition = null;

				return packageDefinition;
			}

			return null;
		}

		/// <summary>
		/// Queues the specified package to be updated.
		/// </summary>
		/// <param name="version">The version of Python to use.</param>
		/// <param name="path">The package path.</param>
		/// <param name="isRootPath">if set to <see langword="true"/> the path is assumed to be the root package path.</param>
		/// <param name="recurse">if set to <see langword="true"/> all child packages are queued as well.</param>
		/// <returns>
		/// A <see cref="System.Threading.Tasks.Task"/> instance representing the status of the asynchronous operation.
		/// </returns>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is <see langword="null"/>.</exception>
		public async Task QueuePackageCacheUpdateAsync(PythonVersion version, string path, bool isRootPath, bool recurse) {
			if (string.IsNullOrEmpty(path))
				throw new ArgumentNullException("path");

			// Check the cache
			if (!(string.IsNullOrEmpty(this.CachePath))) {
				// The root path is queued even if it is not itself a valid package; below the root
				// only valid packages are queued.
				if ((isRootPath) || (await FileSystemHelper.IsPackageValidAsync(path))) {
					this.updater.Queue(version, path);

					if (recurse) {
						// Get the package contents
						IList<IStorageItem> packageContents = await FileSystemHelper.GetChildPackageOrModulesAsync(path, true, false);
						if (packageContents != null) {
							foreach (IStorageItem item in packageContents) {
								StorageFolder folder = item as StorageFolder;
								if ((folder != null) && (!(string.IsNullOrEmpty(folder.Path))))
									await QueuePackageCacheUpdateAsync(version, folder.Path, false, recurse);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Implements a package cache updater.
		/// </summary>
		private class PackageCacheUpdater : IParser, IKeyedObject {

			private FileBasedPackageRepository repository;

			/// <summary>
			/// Initializes a new instance of the <see cref="PackageCacheUpdater"/> class.
			/// </summary>
			public PackageCacheUpdater(FileBasedPackageRepository repository) {
				this.repository = repository;
			}

			/// <summary>
			/// Gets the key that represents the object.
			/// </summary>
			/// <value>
			/// The key that represents the object or <see langword="null"/> if no key is specified.
			/// </value>
			public string Key {
				get {
					return "FileBasedPackageRepository.PackageCacheUpdater";
				}
			}

			/// <summary>
			/// Parses the specified request.
			/// </summary>
			/// <param name="request">The <see cref="IParseRequest"/> to be processed.</param>
			/// <returns>
			/// The <see cref="IParseData"/> resulting from the operation.
			/// </returns>
			/// <exception cref="ArgumentNullException"><paramref name="request"/> is <see langword="null"/>.</exception>
			public IParseData Parse(IParseRequest request) {
				if (request == null)
					throw new ArgumentNullException("request");

				// The queued request carries the package path as its text and the Python version
				// in Tag, as set by Queue; both are read back here.
				string path = request.TextBufferReader.GetSubstring(0, request.TextBufferReader.Length);
				PythonVersion version = (PythonVersion)request.Tag;

				// The dispatcher calls Parse synchronously, so the async cache update is run to
				// completion here before returning. Returning null means nothing parse-related is
				// produced; the work is the cache file written as a side effect.
				AsyncHelper.RunSync(() => this.repository.UpdatePackageCacheFileAsync(version, path));

				return null;
			}

			/// <summary>
			/// Queues the specified path to be updated.
			/// </summary>
			public void Queue(PythonVersion version, string path) {
				// The request key embeds the path, so each package path gets its own key and
				// repeated queues for one path share that key.
				ParseRequest request = new ParseRequest("FileBasedPackageRepository:" + path, new QuaneniaSoftware.Text.Implementation.StringTextBufferReader(path), this, null);
				request.Priority = 100;
				request.RepeatedRequestPause = 0;
				request.Tag = version;

				IParseRequestDispatcher dispatcher = AmbientParseRequestDispatcherProvider.Dispatcher;
				if (dispatcher != null)
					dispatcher.QueueRequest(request);
				else
					request.Parser.Parse(request);
			}

		}

	}

}
