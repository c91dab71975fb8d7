using QuaneniaSoftware.Text.Languages.Python.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Reflection;
using QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Resolution.Implementation;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security;
using System.Text;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.Storage.Search;

namespace QuaneniaSoftware.Text.Languages.Python.Resolution.Implementation {
	
	/// <summary>
	/// Provides helper methods for evaluating the file system associated with a Python project.
	/// </summary>
	internal static class FileSystemHelper {
		
		/// <summary>
		/// Adds the package references and module references matched by the name filter for the specified path if the path is a directory, or adds module references if the path is a file.
		/// </summary>
		/// <param name="path">The path to evaluate.</param>
		/// <param name="targetName">The name to match.</param>
		/// <param name="alias">The alias for the reference.</param>
		/// <param name="nameFilter">The name filter to apply to the search.</param>
		/// <param name="isWithinImportStatement">A value indicating if this reference is within an import statement.</param>
		/// <param name="filterByPublicNames">A value indicating if filtering is performed by public member names.</param>
		/// <param name="allowInitModule">A value indicating if references to the "__init__.py" module should be allowed.</param>
		/// <returns><c>true</c> if results are obtained; otherwise, <c>false</c>.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static async Task<bool> AddPackagesAndModulesForPathAsync(ResolverData resolverData, string path, string targetName, string alias, IEnumerable<string> nameFilter, bool isWithinImportStatement, bool filterByPublicNames, bool allowInitModule = false) {
			
			// Validate parameters
			if (resolverData == null) throw new ArgumentNullException("resolverData");
			
			// Initialize
			bool returnValue = false;
			
			if (!string.IsNullOrEmpty(path)) {
				try {
					var packageReference = await FileSystemHelper.GetFolderFromPathAsync(resolverData, path);
					if (packageReference != null) {
						
						// Recursively go down folders first so they return fully-resolved results instead of the folder
						var folders = await packageReference.GetFoldersAsync();
						if (folders != null) {
							foreach (var folder in folders) {
								if ((targetName == null) || (targetName == folder.Name)) {
									if (await FileSystemHelper.IsPackageValidAsync(resolverData, folder)) {
										if ((nameFilter == null) || nameFilter.Contains(folder.Name)) {
											// Folders without a path fall back to their name as
											// the reference key.
											resolverData.AddPackageReferenceResult(folder.Path ?? folder.Name, alias, isWithinImportStatement, filterByPublicNames);
											returnValue = true;
										}
									}
								}
							}
						}

						// Add modules
						var fileQueryResult = packageReference.CreateFileQueryWithOptions(new QueryOptions(CommonFileQuery.OrderByName, new string[] { ".py" }) { FolderDepth = Windows.Storage.Search.FolderDepth.Shallow });
						var files = await fileQueryResult.GetFilesAsync();
						if (files != null) {
							foreach (var file in files) {
								// When targetName is set, only the folder or file with exactly
								// that name is added. For example, "os" matches only "os.py".
								if ((targetName == null) || ((targetName + ".py") == file.Name)) {
									if (FileSystemHelper.IsModuleValid(file, allowInitModule)) {
										if (!string.IsNullOrEmpty(resolverData.Path)) {
											// Skip the file currently being resolved so it doesn't
											// list itself. The path comparison ignores case.
											if (string.Compare(file.Path ?? file.Name, resolverData.Path, StringComparison.OrdinalIgnoreCase) == 0) continue;
										}
										if (nameFilter != null) {
											string moduleName = file.Name;
											if (moduleName.EndsWith(".py", StringComparison.OrdinalIgnoreCase)) {
												// Strip the 3-character ".py" extension before
												// filtering, so "utils.py" is checked against the
												// filter as "utils".
												moduleName = moduleName.Substring(0, moduleName.Length - 3);
											}
											if (!nameFilter.Contains(moduleName)) continue;
										}
										resolverData.AddModuleReferenceResult(file.Path ?? file.Name, alias, isWithinImportStatement, filterByPublicNames);
										returnValue = true;
									}
								}
							}
						}
					}
				}
				catch (ArgumentException) { } // Bad path, ignore
				catch (System.IO.IOException) { } // Bad path, path too long, etc., ignore
				catch (SecurityException) { } // Doesn't have permission
				catch (UnauthorizedAccessException) { } // Doesn't have permission
			}

			// Return result
			return returnValue;
		}

		/// <summary>
		/// Enumerates the package modules within the specified folder.
		/// </summary>
		/// <param name="resolverData">The resolver data to use that caches paths to packages and child packages.</param>
		/// <param name="folder">The folder to enumerate.</param>
		/// <param name="moduleName">The module name to retrieve, which can be <c>null</c> to retrieve all modules.</param>
		/// <returns>An <see cref="IEnumerable{T}"/> of package modules.</returns>
		private static async Task<IEnumerable<StorageFile>> EnumeratePackageModulesAsync(ResolverData resolverData, StorageFolder folder, string moduleName) {
			IDictionary<string, StorageFile> results;
			// The cache key is upper-cased so paths that differ only in case share one entry. The
			// file names inside the entry stay case-sensitive.
			string cacheKey = (folder.Path ?? folder.Name).ToUpperInvariant();
			// The first call for a folder lists all of its ".py" files once. Later calls,
			// including package checks, reuse that listing until the cache is cleared.
			if (!resolverData.FileSystemPackageModuleCache.TryGetValue(cacheKey, out results)) {
				var fileQueryResult = folder.CreateFileQueryWithOptions(new QueryOptions(CommonFileQuery.OrderByName, new string[] { ".py" }) { FolderDepth = Windows.Storage.Search.FolderDepth.Shallow });
				var files = await fileQueryResult.GetFilesAsync();
				// The dictionary is keyed by file name, so lookups such as "__init__.py" must
				// match the case exactly. A duplicate name would make ToDictionary throw.
				results = files.ToDictionary(f => f.Name);
				resolverData.FileSystemPackageModuleCache[cacheKey] = results;
			}

			// Retrieve specific module
			if (!string.IsNullOrEmpty(moduleName)) {
				StorageFile file;
				if (results.TryGetValue(moduleName, out file))
					return new StorageFile[] { file };
				else
					return new StorageFile[0];
			}

			// Return all cached modules
			return results.Values;
		}

		/// <summary>
		/// Finds the package or module for the specified path.
		/// </summary>
		/// <param name="resolverData">The resolver data.</param>
		/// <param name="names">The names.</param>
		/// <param name="nameIndex">The index of the current name to evaluate.</param>
		/// <param name="alias">The alias.</param>
		/// <param name="folder">The folder to evaluate.</param>
		/// <param name="isWithinImportStatement">A value indicating if this reference is within an import statement.</param>
		/// <param name="filterByPublicNames">A value indicating if filtering is performed by public member names.</param>
		/// <returns><c>true</c> if the package or module resolves; otherwise, <c>false</c>.</returns>
		private static async Task<bool> FindPackageOrModuleAsync(ResolverData resolverData, IList<string> names, int nameIndex, string alias, StorageFolder folder, bool isWithinImportStatement, bool filterByPublicNames) {
			if ((folder != null) && (nameIndex < names.Count)) {

				// Determine if it's an empty name (recursion indicator)
				if (string.IsNullOrEmpty(names[nameIndex])) {
					
					// If it's the last name, then return the folder as a resolved package
					if (nameIndex == names.Count - 1) {
						resolverData.AddPackageReferenceResult(folder.Path ?? folder.Name, alias, isWithinImportStatement, filterByPublicNames);
						return true;
					}
					else
						return await FileSystemHelper.FindPackageOrModuleAsync(resolverData, names, nameIndex + 1, alias, await folder.GetParentAsync(), isWithinImportStatement, filterByPublicNames);
				}

				// See whether the name matches a child package's folder name
				var childPackageFolder = await FileSystemHelper.FindValidChildPackageAsync(resolverData, folder, names[nameIndex]);
				if (childPackageFolder != null) {

					// If it's the last name, then return the folder as a resolved package
					if (nameIndex == names.Count - 1) {
						resolverData.AddPackageReferenceResult(childPackageFolder.Path ?? childPackageFolder.Name, alias, isWithinImportStatement, filterByPublicNames);
						return true;
					}
					else
						return await FileSystemHelper.FindPackageOrModuleAsync(resolverData, names, nameIndex + 1, alias, childPackageFolder, isWithinImportStatement, filterByPublicNames);
				}
				else {
				
					// Enumerate modules
					var module = (await FileSystemHelper.EnumeratePackageModulesAsync(resolverData, folder, names[nameIndex] + ".py")).FirstOrDefault();
					// A module can only end a dotted name, because it has no child packages. For
					// "a.b", if "a" is a module and not a package, the lookup fails.
					if (FileSystemHelper.IsModuleValid(module, false) && (nameIndex == names.Count - 1)) {
						resolverData.AddModuleReferenceResult(module.Path ?? module.Name, alias, isWithinImportStatement, filterByPublicNames);
						return true;
					}
				}
			}

			// If we haven't exited by now, an entry wasn't found
			return false;
		}

		/// <summary>
		/// Finds the specified child package of a specific folder.
		/// </summary>
		/// <param name="resolverData">The resolver data to use that caches paths to packages and child packages.</param>
		/// <param name="folder">The folder to which to add child packages.</param>
		/// <param name="childPackageName">the name of the child package to locate.</param>
		/// <returns>A <see cref="StorageFolder"/> if the package has been located; otherwise, <c>null</c>.</returns>
		private static async Task<StorageFolder> FindValidChildPackageAsync(ResolverData resolverData, StorageFolder folder, string childPackageName) {
			IDictionary<string, StorageFolder> results;
			// Only folders that pass the package check are cached. A plain folder with the
			// requested name therefore returns null, just like a missing one.
			string cacheKey = (folder.Path ?? folder.Name).ToUpperInvariant();
			if (!resolverData.FileSystemChildPackageCache.TryGetValue(cacheKey, out results)) {
				results = new Dictionary<string, StorageFolder>();
				var folders = await folder.GetFoldersAsync();
				foreach (var childPackageFolder in folders) {
					if (await FileSystemHelper.IsPackageValidAsync(resolverData, childPackageFolder))
						results[childPackageFolder.Name] = childPackageFolder;
				}
				resolverData.FileSystemChildPackageCache[cacheKey] = results;
			}

			// The folder parameter is reused as the out target. It holds the child package when
			// found.
			if (results.TryGetValue(childPackageName, out folder))
				return folder;

			return null;
		}

		/// <summary>
		/// Gets a folder from the specified path.
		/// </summary>
		/// <param name="resolverData">The resolver data to use that caches paths to packages and child packages.</param>
		/// <param name="path">The path.</param>
		/// <returns>A <see cref="StorageFolder"/> or <c>null</c> if the item at the path is not a valid folder.</returns>
		private static async Task<StorageFolder> GetFolderFromPathAsync(ResolverData resolverData, string path) {
			StorageFolder results;
			// The cache is keyed by the exact path string without normalizing it, so "C:\a" and
			// "c:\a\" take separate entries. A path whose lookup throws is never cached.
			if (!resolverData.FileSystemPathToPackageCache.TryGetValue(path, out results)) {
				results = await Windows.Storage.StorageFolder.GetFolderFromPathAsync(path);
				resolverData.FileSystemPathToPackageCache[path] = results;
			}
			return results;
		}
		
		/// <summary>
		/// Determines whether the specified module is valid.
		/// </summary>
		/// <param name="file">The file to evaluate.</param>
		/// <param name="allowInitModule">A value indicating if the "__init__.py" module is allowed.</param>
		/// <returns><c>true</c> if the specified module is valid; otherwise, <c>false</c>.</returns>
		private static bool IsModuleValid(StorageFile file, bool allowInitModule) {
			// The name without its extension must be a Python identifier, so "my-mod.py" is
			// rejected. Non-public names are excluded unless "__init__.py" is explicitly allowed.
			return 
				(file != null) && 
				PythonLexer.IsValidIdentifier(System.IO.Path.GetFileNameWithoutExtension(file.Name)) &&
				(PythonHelper.IsPublic(file.Name) || (allowInitModule && (file.Name == "__init__.py")));
		}

		/// <summary>
		/// Determines whether the specified folder represents a valid python packges.
		/// </summary>
		/// <param name="resolverData">The resolver data to use that caches paths to packages and child packages.</param>
		/// <param name="folder">The folder to evaluate.</param>
		/// <returns><c>true</c> if the folder represents a valid python package; otherwise, <c>false</c>.</returns>
		private static async Task<bool> IsPackageValidAsync(ResolverData resolverData, StorageFolder folder) {
			
			// Make sure the folder name is a valid identifier for a valid package
			if ((folder != null) && PythonLexer.IsValidIdentifier(folder.Name) && PythonHelper.IsPublic(folder.Name)) {
				
				// Use the cached modules when resolver data is available
				if (resolverData != null) {
					// With resolver data, the "__init__.py" check shares the module cache with
					// later module lookups in the same folder.
					IEnumerable<StorageFile> modules = await FileSystemHelper.EnumeratePackageModulesAsync(resolverData, folder, "__init__.py");
					return modules.Any();
				}
				else {
					// Without resolver data nothing is cached, so the folder is queried again on
					// every call.
					var fileQueryResult = folder.CreateFileQueryWithOptions(new QueryOptions(CommonFileQuery.DefaultQuery, new string[] { ".py" }) { FolderDepth = Windows.Storage.Search.FolderDepth.Shallow });
					var files = await fileQueryResult.GetFilesAsync();
					return files.Any(file => file.Name == "__init__.py");
				}
			}

			// Not a valid package
			return false;
		}
		
		/// <summary>
		/// Adds any resolved child package or module names for the specified package.
		/// </summary>
		/// <param name="resolverData">The resolver data.</param>
		/// <param name="packageRef">The reference to the package for which to add any child packages or modules.</param>
		/// <param name="targetName">The name to match.</param>
		/// <param name="alias">The alias for the reference.</param>
		/// <param name="nameFilter">The name filter to apply to the search.</param>
		/// <param name="isWithinImportStatement">A value indicating if this reference is within an import statement.</param>
		/// <param name="filterByPublicNames">A value indicating if filtering is performed by public member names.</param>
		/// <returns><c>true</c> if results are obtained; otherwise, <c>false</c>.</returns>
		public static async Task<bool> AddChildPackageOrModulesAsync(ResolverData resolverData, IPackageReference packageRef, string targetName, string alias, IEnumerable<string> nameFilter, bool isWithinImportStatement, bool filterByPublicNames) {

			// Validate parameters
			if (resolverData == null) throw new ArgumentNullException("resolverData");
			if (packageRef == null) throw new ArgumentNullException("packageRef");
			// A package reference without a path, such as a built-in module, yields no children.
			if ((packageRef != null) && !string.IsNullOrEmpty(packageRef.Path)) {
				try {
					return await FileSystemHelper.AddPackagesAndModulesForPathAsync(resolverData, packageRef.Path, targetName, alias, nameFilter, isWithinImportStatement, filterByPublicNames);
				}
				catch (ArgumentException) { } // Bad path, ignore
			}

			// Return false if we haven't returned true yet
			return false;
		}
	
		/// <summary>
		/// Adds any resolved package names for the specified project.
		/// </summary>
		/// <param name="resolverData">The resolver data.</param>
		/// <param name="project">The project to which to add any packages.</param>
		/// <returns><c>true</c> if results are obtained; otherwise, <c>false</c>.</returns>
		public static async Task<bool> AddPackagesAndModulesAsync(ResolverData resolverData, IProject project) {

			// Validate parameters
			if (resolverData == null) throw new ArgumentNullException("resolverData");
			if (project == null) throw new ArgumentNullException("project");

			bool returnValue = false;

			// Is Python2, so allow same folder files
			if ((project.Version == PythonVersion.Version2) && !string.IsNullOrEmpty(resolverData.Path)) {

				// Evaluate the parent path of this file
				string parentPath = System.IO.Path.GetDirectoryName(resolverData.Path);
				// The |= operator keeps returnValue true once any source has added a result.
				returnValue |= await FileSystemHelper.AddPackagesAndModulesForPathAsync(resolverData, parentPath, null, null, null, true, false);
			}

			// Evaluate built-in modules
			var additionalModuleNames = Builtins.GetAdditionalModuleNames(project.Version);
			if (additionalModuleNames != null) {
				foreach (var additionalModuleName in additionalModuleNames) {
					// Built-in module names are always added. They don't depend on the file
					// system.
					resolverData.AddModuleReferenceResult(new BuiltinModuleReference(additionalModuleName), null, true, false);
					returnValue = true;
				}
			}
			
			// Process the project search paths
			foreach (string pathItem in project.SearchPaths) {
				returnValue |= await FileSystemHelper.AddPackagesAndModulesForPathAsync(resolverData, pathItem, null, null, null, true, false);
			}

			// Return result
			return returnValue;
		}
		
		/// <summary>
		/// Finds the package or module for the specified project.
		/// </summary>
		/// <param name="resolverData">The resolver data.</param>
		/// <param name="project">The project for which to locate a package or module.</param>
		/// <param name="names">A list of names.</param>
		/// <param name="alias">The alias.</param>
		/// <param name="isWithinImportStatement">A value indicating if this reference is within an import statement.</param>
		/// <param name="filterByPublicNames">A value indicating if filtering is performed by public member names.</param>
		/// <returns><c>true</c> if the package or module resolves; otherwise, <c>false</c>.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public static async Task<bool> FindPackageOrModuleAsync(ResolverData resolverData, IProject project, string names, string alias, bool isWithinImportStatement, bool filterByPublicNames) {

			// Validate parameters
			if (resolverData == null) throw new ArgumentNullException("resolverData");
			if (project == null) throw new ArgumentNullException("project");

			if (!string.IsNullOrEmpty(names)) {
				
				// Initialize
				int nameItemIndex = 0;
				// Count the leading dots so relative imports can be told apart from absolute ones.
				// For "..a", the index ends at 2.
				while (nameItemIndex < names.Length) {
					if (names[nameItemIndex] != '.') break;
					nameItemIndex++;
				}
				// When the input is only dots, such as ".", the remainder is empty and Split gives
				// [""]. That single empty entry later resolves to the starting folder itself.
				var nameItems = names.Substring(nameItemIndex).Split('.').ToList();
				
				if (nameItems != null) {

					// Relative names are looked up only from the folder of the file being
					// resolved. Search paths and built-in modules are never consulted for them.
					if (nameItemIndex > 0) {
						if (!string.IsNullOrEmpty(resolverData.Path)) {
							try {

								// Find an "up folder" directory
								string parentDirectory = System.IO.Path.GetDirectoryName(resolverData.Path);
								if (!string.IsNullOrEmpty(parentDirectory)) {
									var folder = await FileSystemHelper.GetFolderFromPathAsync(resolverData, parentDirectory);
									if (folder != null) {
										// One leading dot means the file's own folder, and each
										// further dot adds an empty entry at the front. For
										// example, "..a.b" gives a dot count of 2, items ["a",
										// "b"], and then the list [null, "a", "b"].
										while (--nameItemIndex > 0)
											nameItems.Insert(0, null);
										return await FileSystemHelper.FindPackageOrModuleAsync(resolverData, nameItems, 0, alias, folder, isWithinImportStatement, filterByPublicNames);
									}
								}
							}
							catch (ArgumentException) { } // Bad path, ignore
							catch (System.IO.IOException) { } // Bad path, path too long, etc., ignore
							catch (SecurityException) { } // Doesn't have permission
							catch (UnauthorizedAccessException) { } // Doesn't have permission
						}
					}
					else {

						// Attempt searching sub-folders of the own file first (to make it faster to find the file again)
						if ((project.Version == PythonVersion.Version2) && !string.IsNullOrEmpty(resolverData.Path)) {
							try {
							
								// Find a appropriate directory
								string parentDirectory = System.IO.Path.GetDirectoryName(resolverData.Path);
								if (!string.IsNullOrEmpty(parentDirectory)) {
									var folder = await FileSystemHelper.GetFolderFromPathAsync(resolverData, parentDirectory);
									if (folder != null) {
										if (await FileSystemHelper.FindPackageOrModuleAsync(resolverData, nameItems, 0, alias, folder, isWithinImportStatement, filterByPublicNames))
											return true;
									}
								}
							}
							catch (ArgumentException) { } // Bad path, ignore
							catch (System.IO.IOException) { } // Bad path, path too long, etc., ignore
							catch (SecurityException) { } // Doesn't have permission
							catch (UnauthorizedAccessException) { } // Doesn't have permission
						}

						// Evaluate built-in modules
						if (nameItems.Count == 1) {
							var additionalModuleNames = Builtins.GetAdditionalModuleNames(project.Version);
							if (additionalModuleNames != null) {
								int resultIndex = additionalModuleNames.IndexOf(nameItems[0]);
								if (resultIndex != -1) {
									resolverData.AddModuleReferenceResult(new BuiltinModuleReference(additionalModuleNames[resultIndex]), alias, isWithinImportStatement, filterByPublicNames);
									return true;
								}
							}
						}

						// Search folder names in the path, folders first
						foreach (string pathItem in project.SearchPaths) {
							// Empty search path entries are skipped before any storage call is
							// made.
							if (string.IsNullOrEmpty(pathItem)) continue;

							try {
								
								// Find a appropriate directory
								var folder = await FileSystemHelper.GetFolderFromPathAsync(resolverData, pathItem);
								if (folder != null) {
									if (await FileSystemHelper.FindPackageOrModuleAsync(resolverData, nameItems, 0, alias, folder, isWithinImportStatement, filterByPublicNames))
										return true;
								}
							}
							catch (ArgumentException) { } // Bad path, ignore
							catch (System.IO.IOException) { } // Bad path, path too long, etc., ignore
							catch (SecurityException) { } // Doesn't have permission
							catch (UnauthorizedAccessException) { } // Doesn't have permission

						}
					}
				}
			}

			// If we haven't returned true by now, it doesn't exist
			return false;
		}

		/// <summary>
		/// Gets a list of the valid package folders and valid module files within the specified path.
		/// </summary>
		/// <param name="path">The path from which to retrieve the file content.</param>
		/// <param name="includeChildPackages">A value indicating whether to include child packages in the results.</param>
		/// <param name="includeModules">A value indicating whether to include modules in the results.</param>
		/// <returns>The list of items or <c>null</c> if the is item at the path is not a valid folder.</returns>
		public static async Task<IList<IStorageItem>> GetChildPackageOrModulesAsync(string path, bool includeChildPackages, bool includeModules) {
			var results = new List<IStorageItem>();
			// A null, empty or unreadable path returns an empty list, not null.
			if (!string.IsNullOrEmpty(path)) {
				try {
					var folder = await Windows.Storage.StorageFolder.GetFolderFromPathAsync(path);
					if (folder != null) {
						
						// Add child packages
						if (includeChildPackages) {
							var folders = await folder.GetFoldersAsync();
							if (folders != null) {
								foreach (var childPackageFolder in folders) {
									// No resolver data is passed here, so each child folder's
									// package check queries the disk directly.
									if (await FileSystemHelper.IsPackageValidAsync(null, childPackageFolder))
										results.Add(childPackageFolder);
								}
							}
						}
						
						// Add modules
						if (includeModules) {
							var fileQueryResult = folder.CreateFileQueryWithOptions(new QueryOptions(CommonFileQuery.OrderByName, new string[] { ".py" }) { FolderDepth = Windows.Storage.Search.FolderDepth.Shallow });
							var files = await fileQueryResult.GetFilesAsync();
							if (files != null) {
								foreach (var file in files) {
									// "__init__.py" is included here, unlike during import
									// resolution, so the package's own initializer appears in its
									// contents.
									if (FileSystemHelper.IsModuleValid(file, true)) {
										results.Add(file);
									}
								}
							}
						}
					}
				}
				catch (ArgumentException) { } // Bad path or files inaccessible, ignore
				catch (System.IO.IOException) { } // Bad path, path too long, etc., ignore
				catch (SecurityException) { } // Doesn't have permission
				catch (UnauthorizedAccessException) { } // Doesn't have permission
			}
			return results;
		}
		
		/// <summary>
		/// Gets the content of the specified module.
		/// </summary>
		/// <param name="path">The path from which to retrieve the file content.</param>
		/// <returns>The file content or <c>null</c> if the file does not exist.</returns>
		public static async Task<string> GetModuleTextAsync(string path) {
			try {
				if (!string.IsNullOrEmpty(path)) {
					// A file that is missing or unreadable ends in null rather than an exception.
					var file = await StorageFile.GetFileFromPathAsync(path);
					if (file != null) {
						return await Windows.Storage.FileIO.ReadTextAsync(file);
					}
				}
			}
			catch (ArgumentException) { } // Bad path, file doesn't exist, ignore
			catch (System.IO.IOException) { } // Bad path, path too long, etc., ignore
			catch (SecurityException) { } // Doesn't have permission
			catch (UnauthorizedAccessException) { } // Doesn't have permission
			return null;
		}

		/// <summary>
		/// Gets the package hash code.
		/// </summary>
		/// <param name="packageContents">The package contents.</param>
		/// <returns>The hash code.</returns>
		public static async Task<int> GetPackageHashCodeAsync(IList<IStorageItem> packageContents) {
			StringBuilder signature = new StringBuilder();
			if (packageContents != null) {
				// Items are sorted by name so the hash doesn't depend on the order in which items
				// were enumerated.
				foreach (var item in packageContents.OrderBy(pc => pc.Name)) {
					if (item == null) continue;
					var file = item as StorageFile;
					if (file != null) {
						var basicProperties = await file.GetBasicPropertiesAsync();
						if (basicProperties != null) {
							signature.Append(file.Name);
							// The name, UTC modification ticks and size together mean that any
							// edit, rename, add or removal of a module changes the signature.
							signature.Append(basicProperties.DateModified.ToUniversalTime().Ticks);
							signature.Append(basicProperties.Size);
						}
					}
					else {
						var folder = item as StorageFolder;
						// Folders contribute only their name. Changes inside a child package don't
						// affect this hash.
						if (folder != null) signature.Append(folder.Name);
					}
				}
				// The trailing marker makes a non-null empty list hash differently from null. Null
				// hashes the empty string, while an empty list hashes "~".
				signature.Append("~");
			}
			return GetStableHashCode(signature.ToString());
		}

		/// <summary>
		/// Gets a hash code of the specified text that is the same in every process (FNV-1a), so
		/// that it can be stored in the reflection cache and compared on a later run.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <returns>The hash code.</returns>
		public static int GetStableHashCode(string text) {
			unchecked {
				uint hash = 2166136261;
				foreach (char ch in text)
					hash = (hash ^ ch) * 16777619;
				return (int)hash;
			}
		}
		
		/// <summary>
		/// Determines whether the specified path represents a valid python package directory.
		/// </summary>
		/// <param name="path">The path to evaluate.</param>
		/// <returns><c>true</c> if it is a valid python package; otherwise, <c>false</c>.</returns>
		public static async Task<bool> IsPackageValidAsync(string path) {
			// A null or empty path is reported as not a package.
			if (!string.IsNullOrEmpty(path)) {
				try {
					var folder = await Windows.Storage.StorageFolder.GetFolderFromPathAsync(path);
					if (folder != null) {
						// Passing no resolver data checks the disk directly, bypassing every
						// cache.
						return await FileSystemHelper.IsPackageValidAsync(null, folder);
					}
				}
				catch (ArgumentException) { } // Bad path, file doesn't exist, ignore
				catch (System.IO.IOException) { } // Bad path, path too long, etc., ignore
				catch (SecurityException) { } // Doesn't have permission
				catch (UnauthorizedAccessException) { } // Doesn't have permission
			}

			// Return false if we haven't exited
			return false;
		}
	}
}
