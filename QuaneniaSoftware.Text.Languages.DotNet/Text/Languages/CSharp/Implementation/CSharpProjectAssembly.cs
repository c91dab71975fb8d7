using System;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {
	/// <summary>
	/// Represents a project assembly whose source files are C#.
	/// </summary>
	public class CSharpProjectAssembly : ProjectAssembly {

		private CSharpResolver resolver;

		/// <summary>
		/// Initializes a new instance of the <see cref="CSharpProjectAssembly"/> class.
		/// </summary>
		/// <param name="name">The name of the assembly.</param>
		public CSharpProjectAssembly(string name) : this(new AssemblyName(name)) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="CSharpProjectAssembly"/> class.
		/// </summary>
		/// <param name="assemblyName">The <see cref="IAssemblyName"/> of the assembly.</param>
		public CSharpProjectAssembly(IAssemblyName assemblyName) : base(assemblyName) {
		}

		/// <summary>
		/// Gets whether names in the language are case-sensitive.
		/// </summary>
		/// <value><c>true</c>: C# names are case-sensitive.</value>
		protected override Boolean IsLanguageCaseSensitive {
			get {
				return true;
			}
		}

		/// <summary>
		/// Gets the <see cref="IResolver"/> of the assembly.
		/// </summary>
		/// <value>The <see cref="IResolver"/>, created on first access.</value>
		public override IResolver Resolver {
			get {
				if (this.resolver == null)
					this.resolver = new CSharpResolver(this);
				return this.resolver;
			}
		}
	}
}
