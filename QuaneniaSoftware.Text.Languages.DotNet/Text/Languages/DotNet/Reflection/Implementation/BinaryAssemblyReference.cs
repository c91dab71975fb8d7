using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {

	/// <summary>
	/// Represents a reference from a compiled assembly to another assembly.
	/// </summary>
	internal class BinaryAssemblyReference : IBinaryAssemblyReference {

		/// <summary>
		/// Initializes a new instance of the <see cref="BinaryAssemblyReference"/> class.
		/// </summary>
		/// <param name="assemblyName">The name of the referenced assembly.</param>
		public BinaryAssemblyReference(IAssemblyName assemblyName) {
			if (assemblyName == null) throw new ArgumentNullException("assemblyName");
			this.AssemblyName = assemblyName;
		}

		/// <summary>
		/// Gets the name of the referenced assembly.
		/// </summary>
		/// <value>The <see cref="IAssemblyName"/> of the referenced assembly.</value>
		public IAssemblyName AssemblyName { get; private set; }

		/// <summary>
		/// Returns a <see cref="String"/> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="String"/> that represents this instance.</returns>
		public override string ToString() {
			return "BinaryAssemblyReference[AssemblyName=" + this.AssemblyName + "]";
		}

	}
}
