using System;
using System.IO;
using System.Reflection;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {

	/// <summary>
	/// While attached, resolves the assemblies that a binary assembly references from the folder
	/// the binary assembly was loaded from, so its types can be reflected when a reference is not
	/// found by the normal probing.
	/// </summary>
	internal class BinaryAssemblyReferenceResolver {

		private IBinaryAssemblyMetadata assembly;
		private bool isAttached;

		/// <summary>
		/// Initializes a new instance of the <see cref="BinaryAssemblyReferenceResolver"/> class.
		/// </summary>
		/// <param name="assembly">The assembly whose references are resolved.</param>
		public BinaryAssemblyReferenceResolver(IBinaryAssemblyMetadata assembly) {
			if (assembly == null) throw new ArgumentNullException("assembly");
			this.assembly = assembly;
		}

		/// <summary>
		/// Starts resolving references.
		/// </summary>
		public void Attach() {
			if (!this.isAttached) {
				AppDomain.CurrentDomain.AssemblyResolve += this.OnAssemblyResolve;
				this.isAttached = true;
			}
		}

		/// <summary>
		/// Stops resolving references.
		/// </summary>
		public void Detach() {
			if (this.isAttached) {
				AppDomain.CurrentDomain.AssemblyResolve -= this.OnAssemblyResolve;
				this.isAttached = false;
			}
		}

		/// <summary>
		/// Looks for the requested assembly as a .dll or .exe beside the binary assembly.
		/// </summary>
		private Assembly OnAssemblyResolve(object sender, ResolveEventArgs e) {
			string location = this.assembly.Location;
			if (String.IsNullOrEmpty(location) || (e.Name == null))
				return null;

			try {
				string folder = Path.GetDirectoryName(location);
				string name = new System.Reflection.AssemblyName(e.Name).Name;
				if (!String.IsNullOrEmpty(folder) && !String.IsNullOrEmpty(name)) {
					foreach (string extension in new string[] { ".dll", ".exe" }) {
						string path = Path.Combine(folder, name + extension);
						if (File.Exists(path))
							return Assembly.LoadFrom(path);
					}
				}
			}
			catch (ArgumentException) {
			}
			catch (IOException) {
			}
			catch (BadImageFormatException) {
			}
			return null;
		}

	}
}
