using System;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;
using QuaneniaSoftware.Text.Languages.VB.Implementation;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {
	/// <summary>
	/// Represents a Visual Basic .NET project assembly.
	/// </summary>
	public class VBProjectAssembly: ProjectAssembly {

		/// <summary>
		/// Initializes a new instance of the <see cref="VBProjectAssembly"/> class.
		/// </summary>
		/// <param name="name">The name for the <see cref="VBProjectAssembly"/></param>
		public VBProjectAssembly(string name): this(new AssemblyName(name)) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="VBProjectAssembly"/> class.
		/// </summary>
		/// <param name="assemblyName">The <see cref="IAssemblyName"/> for the <see cref="VBProjectAssembly"/></param>
		public VBProjectAssembly(IAssemblyName assemblyName) : base(assemblyName) {
		}

		/// <summary>
		/// Gets a value indicating whether the owning language requires case-sensitive resolution of image names.
		/// </summary>
		protected override Boolean IsLanguageCaseSensitive {
			get {
				// VB names are case-insensitive, as the resolver's IsCaseSensitive also reports.
				return false;
			}
		}

		private VBResolver resolver;

		/// <summary>
		/// Gets an <see cref="IResolver"/> that can be used to perform resolution of image names within the assembly.
		/// </summary>
		public override IResolver Resolver {
			get {
				// Built on first access and then reused, so every caller of Resolver on this
				// assembly gets the same instance.
				if (this.resolver == null)
					this.resolver = new VBResolver(this);
				return this.resolver;
			}
		}
	}
}
