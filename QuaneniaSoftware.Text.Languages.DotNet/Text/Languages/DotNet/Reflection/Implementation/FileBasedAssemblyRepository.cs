using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.FileProperties;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	/// <summary>
	/// Provides an assembly repository based upon a file system.
	/// </summary>
	public class FileBasedAssemblyRepository : AssemblyRepositoryBase {

		/// <summary>
		/// Represents a loaded assembly's data.
		/// </summary>
		private class AssemblyData {

			public IBinaryAssembly Assembly { get; set; }
			public int ReferenceCount { get; set; }
		}

		/// <summary>
		/// Used both to build cache filenames and, prefixed with ".", to match cache files when
		/// pruning.
		/// </summary>
		private const string ReflectionFileSuffix = "Reflection.dat";

		/// <summary>
		/// Each entry is shared by reference count; Add increments and Remove decrements, and an
		/// entry is dropped only when its count reaches zero. Every access must hold mutex.
		/// </summary>
		private List<AssemblyData> loadedAssemblies = new List<AssemblyData>();

		private object mutex = new object();

		/// <summary>
		/// Initializes a new instance of the <see cref="FileBasedAssemblyRepository"/> class.
		/// </summary>
		public FileBasedAssemblyRepository(string cachePath) {
			this.CachePath = cachePath;
		}

		/// <summary>
		/// Returns a cached reflection filename.
		/// </summary>
		/// <param name="assemblyName">The <see cref="mscorlib.AssemblyName"/> instance to use.</param>
		/// <param name="metadata">The <see cref="IBinaryAssemblyMetadata"/> instance to use.</param>
		/// <returns>A cached reflection filename.</returns>
		private static string GetCachedReflectionFilename(IAssemblyName assemblyName, IBinaryAssemblyMetadata metadata) {
			// The cache relies on assembly version data being up-to-date, thus Location must always be in the cache key...
			if (assemblyName == null) throw new ArgumentNullException("assemblyName");
			if (metadata == null) throw new ArgumentNullException("metadata");
			// The key mixes name and location so the same library version at two paths gets
			// separate cache files; a null name or location contributes 0 to the XOR.
			// String.GetHashCode is not guaranteed stable across processes or platforms, so a
			// changed hash only causes a cache miss and a rebuild, never a wrong hit.
			int locationHashCode = (assemblyName.Name != null ? assemblyName.Name.GetHashCode() : 0) ^ (metadata.Location != null ? metadata.Location.GetHashCode() : 0);
			// Only major and minor are in the key, so builds differing only in build or revision
			// number share one file unless the location hash differs.
			string versionString = (assemblyName.Version != null ? assemblyName.Version.Major + "." + assemblyName.Version.Minor : "0.0");
			// For a name "Foo", version 4.0 and hash 0x1a2b the name is
			// "Foo-v4.0-1a2b.Reflection.dat"; the suffix must stay in step with the filter in
			// PruneCacheAsync.
			return string.Format(CultureInfo.InvariantCulture, "{0}-v{1}-{2}.{3}", assemblyName.Name, versionString, locationHashCode.ToString("x", CultureInfo.InvariantCulture), ReflectionFileSuffix);
		}

		/// <summary>
		/// Adds the specified assembly to the repository. This is provided so that loaded in-process
		/// assemblies aren't rebuilt when they are loaded into the repository (from a file).
		/// </summary>
		/// <param name="assembly">The assembly to add.</param>
		public override void Add(IBinaryAssembly assembly) {
			if (assembly == null) throw new ArgumentNullException("assembly");
			// Instance identity is checked before name equality so an assembly added twice bumps
			// the existing entry rather than creating a duplicate.
			lock (this.mutex) {
				// Check for the same instance first (although this shouldn't happen)...
				for (int i = this.loadedAssemblies.Count - 1; i >= 0; i--) {
					if (this.loadedAssemblies[i].Assembly == assembly) {
						this.loadedAssemblies[i].ReferenceCount++;
						return;
					}
				}

				// Check for assembly name...
				IAssemblyName assemblyName = assembly.GetAssemblyName();
				if (assemblyName != null) {
					for (int i = this.loadedAssemblies.Count - 1; i >= 0; i--) {
						IAssemblyName checkAssemblyName = this.loadedAssemblies[i].Assembly.GetAssemblyName();
						if (assemblyName.Equals(checkAssemblyName)) {
							this.loadedAssemblies[i].ReferenceCount++;
							return;
						}
					}
				}

				// Add...
				this.loadedAssemblies.Add(new AssemblyData() { Assembly = assembly, ReferenceCount = 1 });
			}
		}

		/// <summary>
		/// Gets or sets the cache path to use.
		/// </summary>
		/// <value>The cache path to use.</value>
		public string CachePath { get; set; }

		/// <summary>
		/// Creates a new <see cref="IBinaryAssembly"/> instance for the specified <see cref="mscorlib.Assembly"/> and <see cref="IBinaryAssemblyMetadata"/>.
		/// </summary>
		/// <param name="assembly">The <see cref="mscorlib.Assembly"/> to reflect.</param>
		/// <param name="assemblyName">The <see cref="mscorlib.AssemblyName"/> to reflect.</param>
		/// <param name="metadata">The <see cref="IBinaryAssemblyMetadata"/> instance to reflect.</param>
		/// <returns>A new <see cref="IBinaryAssembly"/> instance.</returns>
		protected override IBinaryAssembly Create(System.Reflection.Assembly assembly, IAssemblyName assemblyName, IBinaryAssemblyMetadata metadata) {
			// Every created result is wrapped so later checks can tell repository-produced
			// assemblies apart by type.
			IBinaryAssembly result = base.Create(assembly, assemblyName, metadata);
			if (result != null)
				result = new WrappedBinaryAssembly(result);

			return result;
		}

		/// <summary>
		/// Gets or creates a new <see cref="IBinaryAssembly"/> instance with the specified location.
		/// </summary>
		/// <param name="assembly">The <see cref="mscorlib.Assembly"/> to reflect.</param>
		/// <param name="assemblyName">The <see cref="mscorlib.AssemblyName"/> to reflect.</param>
		/// <param name="location">The location to reflect.</param>
		/// <returns>An <see cref="IBinaryAssembly"/> instance.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected async override Task<IBinaryAssembly> GetOrCreateAsync(System.Reflection.Assembly assembly, IAssemblyName assemblyName, string location) {
			if (assemblyName == null) throw new ArgumentNullException("assemblyName");
			// The lock covers only the in-memory lookup; it is released before any await, so two
			// concurrent calls for the same name can both build and cache the assembly. Nothing
			// here adds the result to loadedAssemblies; that happens only through Add.
			lock (this.mutex) {
				// Try to find a loaded assembly by name...
				foreach (AssemblyData assemblyData in this.loadedAssemblies) {
					if (assemblyName.Equals(assemblyData.Assembly.GetAssemblyName())) {
						return assemblyData.Assembly;
					}
				}
			}

			// Create metadata for cache check...
			BinaryAssemblyMetadata metadata = new BinaryAssemblyMetadata(location);
			// Metadata must be initialized before the filename is built, since the key uses its
			// Location.
			await metadata.InitializeAsync();

			// Try to load from cache file...
			IBinaryAssembly result = null;
			// With no cache path the assembly is always built directly and nothing is written to
			// disk.
			if (!String.IsNullOrEmpty(this.CachePath)) {
				// Find (or create) cache file...
				string cachedReflectionFilename = GetCachedReflectionFilename(assemblyName, metadata);
				var serializer = new BinaryAssemblySerializer();
				StorageFolder cacheFolder = null;
				try {
					cacheFolder = await StorageFolder.GetFolderFromPathAsync(this.CachePath);
					if ((cacheFolder != null) && (await cacheFolder.FileExistsAsync(cachedReflectionFilename))) {
						StorageFile cacheFile = await cacheFolder.GetFileAsync(cachedReflectionFilename);
						if (cacheFile != null) {
							using (Stream fileStream = await cacheFile.OpenStreamForReadAsync()) {
								result = serializer.LoadFromStream(metadata, fileStream);
								// Deserialized results are wrapped to match what Create returns,
								// without double-wrapping.
								if ((result != null) && !(result is WrappedBinaryAssembly))
									result = new WrappedBinaryAssembly(result);
							}
						}
					}
				}
				catch (ArgumentException) {
					// Occurs when the path is invalid
				}
				catch (FileNotFoundException) {
					// Occurs when BinaryReader.FromFile can't find the specified file
				}
				catch (IOException) {
					// Occurs when the file is open in another process
				}
				catch (NotSupportedException) {
					// Occurs when the path refers to unsupported stream
				}
				catch (System.Security.SecurityException) {
					// Occurs when the caller does not have the required permission
				}
				catch (UnauthorizedAccessException) {
					// Occurs when __caching is turned off
				}

				// Fallback to previous behavior...
				if (result == null) {
					// Load (or reload) the existing
					result = this.Create(assembly, assemblyName, metadata);

					// Save to cache...
					if ((result != null) && (!result.HasLoadErrors) && (assembly != null) && (!assembly.IsDynamic)) {
						// Reaching here with a non-null folder means the cache path already
						// exists, so no creation is needed.
						bool canWriteCache = (cacheFolder != null);

						// Ensure cache folder exists...
						if (!canWriteCache) {
							try {
								// Only the last path segment is created, inside its parent; if the
								// parent itself is missing, creation fails and caching is skipped.
								string cacheFolderPath = Path.GetDirectoryName(this.CachePath);
								string cacheFolderName = Path.GetFileName(this.CachePath);
								if (!String.IsNullOrEmpty(cacheFolderPath) && !String.IsNullOrEmpty(cacheFolderName)) {
									StorageFolder cachePathNodeFolder = await StorageFolder.GetFolderFromPathAsync(cacheFolderPath);
									if (cachePathNodeFolder != null)
										cacheFolder = await cachePathNodeFolder.CreateFolderAsync(cacheFolderName, CreationCollisionOption.OpenIfExists);
								}

								canWriteCache = (cacheFolder != null);
							}
							catch (ArgumentException) {
								// Occurs when the path is invalid
							}
							catch (IOException) {
								// Occurs when the file is open in another process
							}
							catch (NotSupportedException) {
								// Occurs when the path refers to unsupported stream
							}
							catch (System.Security.SecurityException) {
								// Occurs when the caller does not have the required permission
							}
							catch (UnauthorizedAccessException) {
								// Occurs when __caching is turned off
							}
						}

						// Create file and save...
						if (canWriteCache) {
							try {
								// ReplaceExisting overwrites a stale or partial file with the same
								// key.
								StorageFile cacheFile = await cacheFolder.CreateFileAsync(cachedReflectionFilename, CreationCollisionOption.ReplaceExisting);
								if (cacheFile != null) {
									using (Stream fileStream = await cacheFile.OpenStreamForWriteAsync()) {
										// A failed write may leave a partial file; a later load
										// that throws one of the caught exceptions simply rebuilds
										// and rewrites it.
										serializer.SaveToStream(result, fileStream);
									}
								}
							}
							catch (ArgumentException) {
								// Occurs when the path is invalid
							}
							catch (FileNotFoundException) {
								// Occurs when BinaryWriter.FromFile can't find the specified file
							}
							catch (IOException) {
								// Occurs when the file is open in another process
							}
							catch (NotSupportedException) {
								// Occurs when the path refers to unsupported stream
							}
							catch (System.Security.SecurityException) {
								// Occurs when the caller does not have the required permission
							}
							catch (UnauthorizedAccessException) {
								// Occurs when __caching is turned off
							}
						}
					}
				}
			}
			else
				result = this.Create(assembly, assemblyName, metadata);

			return result;
		}

		/// <summary>
		/// Prunes the cache.
		/// </summary>
		public async override Task PruneCacheAsync() {
			if (!String.IsNullOrEmpty(this.CachePath)) {
				try {
					StorageFolder cacheFolder = await StorageFolder.GetFolderFromPathAsync(this.CachePath);
					if (cacheFolder != null) {
						// Query filters by the ".dat" file type and names are checked for the
						// ".Reflection.dat" ending so other files in the folder are never deleted.
						var queryOptions = new Windows.Storage.Search.QueryOptions(Windows.Storage.Search.CommonFileQuery.DefaultQuery, new string[] { Path.GetExtension(ReflectionFileSuffix) });
						var fileQuery = cacheFolder.CreateFileQueryWithOptions(queryOptions);
						IReadOnlyList<StorageFile> files = await fileQuery.GetFilesAsync();
						if (files != null) {
							foreach (StorageFile file in files) {
								if (!file.Name.EndsWith("." + ReflectionFileSuffix, StringComparison.OrdinalIgnoreCase))
									continue;
								BasicProperties properties = await file.GetBasicPropertiesAsync();
								if (properties != null) {
									DateTime lastModified = properties.DateModified.DateTime;
									// TimeSpan.Days truncates, so a file is deleted only once it
									// is at least 16 full days old; e.g. 15 days 23 hours gives 15
									// and is kept.
									if ((DateTime.Now - lastModified).Days > 15) {
										// Every exception is swallowed, so one failed deletion
										// stops pruning the remaining files without reporting an
										// error.
										await file.DeleteAsync();
									}
								}
							}
						}
					}
				}
				catch {
				}
			}
		}

		/// <summary>
		/// Removes the specified assembly from the repository.
		/// </summary>
		/// <param name="assembly">The assembly to remove.</param>
		public override void Remove(IBinaryAssembly assembly) {
			lock (this.mutex) {
				int foundIndex = -1;
				for (int i = this.loadedAssemblies.Count - 1; i >= 0; i--) {
					if (this.loadedAssemblies[i].Assembly == assembly) {
						foundIndex = i;
						break;
					}
				}

				// Check for assembly name...
				if (foundIndex == -1) {
					// A null assembly throws NullReferenceException here, unlike Add which checks
					// for null.
					IAssemblyName assemblyName = assembly.GetAssemblyName();
					if (assemblyName != null) {
						for (int i = this.loadedAssemblies.Count - 1; i >= 0; i--) {
							IAssemblyName checkAssemblyName = this.loadedAssemblies[i].Assembly.GetAssemblyName();
							if (assemblyName.Equals(checkAssemblyName)) {
								foundIndex = i;
								break;
							}
						}
					}
				}

				// Remove...
				if (foundIndex != -1) {
					// An entry is removed only when its count drops to zero, matching each Add
					// with one Remove.
					if (--this.loadedAssemblies[foundIndex].ReferenceCount <= 0) {
						this.loadedAssemblies.RemoveAt(foundIndex);
					}
				}
			}
		}

		/// <summary>
		/// Provides a wrapping IBinaryAssembly.
		/// </summary>
		private class WrappedBinaryAssembly : IBinaryAssembly {

			/// <summary>
			/// Every member forwards to this instance; the wrapper adds no state of its own.
			/// </summary>
			private IBinaryAssembly wrappedBinaryAssembly;

			/// <summary>
			/// Initializes a new instance of the <see cref="WrappedBinaryAssembly"/> class.
			/// </summary>
			/// <param name="wrappedBinaryAssembly">The <see cref="IBinaryAssembly"/> instance to wrap.</param>
			public WrappedBinaryAssembly(IBinaryAssembly wrappedBinaryAssembly) {
				if (wrappedBinaryAssembly == null) throw new ArgumentNullException("wrappedBinaryAssembly");
				this.wrappedBinaryAssembly = wrappedBinaryAssembly;
			}

			/// <summary>
			/// Gets the assembly references.
			/// </summary>
			/// <value>The assembly references.</value>
			public IBinaryAssemblyReferenceCollection AssemblyReferences {
				get { return this.wrappedBinaryAssembly.AssemblyReferences; }
			}

			/// <summary>
			/// Gets or sets the documentation.
			/// </summary>
			/// <value>The documentation.</value>
			public IAssemblyDocumentation Documentation {
				get { return this.wrappedBinaryAssembly.Documentation; }
				set { this.wrappedBinaryAssembly.Documentation = value; }
			}

			/// <summary>
			/// Gets the <see cref="mscorlib.AssemblyName"/> representing this assembly.
			/// </summary>
			/// <returns>An instance of <see cref="mscorlib.AssemblyName"/>.</returns>
			public IAssemblyName GetAssemblyName() {
				return this.wrappedBinaryAssembly.GetAssemblyName();
			}

			/// <summary>
			/// Gets the global namespace.
			/// </summary>
			/// <value>The global namespace.</value>
			public INamespaceDefinition GlobalNamespace {
				get { return this.wrappedBinaryAssembly.GlobalNamespace; }
			}

			/// <summary>
			/// Gets whether the assembly has load errors.
			/// </summary>
			/// <value><strong>true</strong> if the assembly has load errors; otherwise, <strong>false</strong>.</value>
			public bool HasLoadErrors {
				get { return this.wrappedBinaryAssembly.HasLoadErrors; }
			}

			/// <summary>
			/// Gets the last modified <see cref="DateTime"/> if it is known for the source location.
			/// </summary>
			public DateTime? LastModifiedDateTime {
				get { return this.wrappedBinaryAssembly.LastModifiedDateTime; }
			}

			/// <summary>
			/// Gets the location from which reflection metadata was loaded.
			/// </summary>
			/// <value>The location from which reflection metadata was loaded.</value>
			public string Location {
				get { return this.wrappedBinaryAssembly.Location; }
			}


			/// <summary>
			/// Gets the simple name of the assembly.
			/// </summary>
			/// <value>The simple name of the assembly.</value>
			public string Name {
				get { return this.wrappedBinaryAssembly.Name; }
			}

			/// <summary>
			/// Gets the <see cref="INamespaceDefinition"/> objects that belong to this assembly.
			/// </summary>
			/// <value>The <see cref="INamespaceDefinition"/> objects that belong to this assembly.</value>
			public INamespaceDefinitionCollection Namespaces {
				get { return this.wrappedBinaryAssembly.Namespaces; }
			}

			/// <summary>
			/// Gets the size of the assembly info in the source location if it is known.
			/// </summary>
			/// <value>The size of the assembly info in the source location if it is known.</value>
			public long? Size {
				get { return this.wrappedBinaryAssembly.Size; }
			}

			/// <summary>
			/// Returns a <see cref="String"/> that represents the current <see cref="Object"/>.
			/// </summary>
			/// <returns>A <see cref="String"/> that represents the current <see cref="Object"/>.</returns>
			public override string ToString() {
				return this.wrappedBinaryAssembly.ToString();
			}

			/// <summary>
			/// Performs a tree-member dump for testing purposes.
			/// </summary>
			/// <returns>The tree-member dump string.</returns>
			public string ToTreeString() {
				return this.wrappedBinaryAssembly.ToTreeString();
			}
		}
	}
}
