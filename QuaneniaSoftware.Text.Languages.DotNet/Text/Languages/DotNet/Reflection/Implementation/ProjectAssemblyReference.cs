namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	/// <summary>
	/// Represents a class that provides access to compile information for a project source code assembly.
	/// </summary>
	internal class ProjectAssemblyReference : IProjectAssemblyReference {

		/// <summary>
		/// Initializes a new instance of <see cref="ProjectAssemblyReference"/>.
		/// </summary>
		/// <param name="assembly">An <see cref="IAssembly"/> instance.</param>
		public ProjectAssemblyReference(IAssembly assembly) : base() {
			this.Assembly = assembly;
		}
		
		#region IProjectAssemblyReference Members

		public IAssembly Assembly { get; private set; }

		public IAssemblyName AssemblyName {
			get {
				// The name is read from the assembly on each call. A null assembly gives a null
				// name.
				if (this.Assembly != null)
					return this.Assembly.GetAssemblyName();
				return null;
			}
		}

		#endregion

	}

}
