using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {

	/// <summary>
	/// Represents a parameter definition.
	/// </summary>
	internal class ParameterDefinition : IParameterDefinition {

		/// <summary>
		/// Each member is a distinct bit, so several flags can be set together. For example, ref
		/// plus optional gives 1 | 8 = 9.
		/// </summary>
		[Flags]
		internal enum Flags {
			None = 0,
			IsByReference = 1,
			IsOutput = 2,
			IsParameterArray = 4,
			IsOptional = 8,
			IsExtension = 16,
		}

		/// <summary>
		/// These fields are internal and are set directly by the object initializer in Clone.
		/// </summary>
		internal ITypeMemberDefinition declaringMember;
		internal Flags flags;
		internal string name;
		internal ITypeReference type;

		/// <summary>
		/// Clones a <see cref="IParameterDefinition"/> interface to another instance using <see cref="ITypeReference"/> for the type.
		/// </summary>
		/// <param name="templateParameterDef">An <see cref="IParameterDefinition"/> interface to serve as a template for cloning.</param>
		/// <param name="typeRef">An <see cref="ITypeReference"/> interface.</param>
		/// <returns>A <see cref="ParameterDefinition"/> instance.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="templateParameterDef"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="typeRef"/> is <see langword="null"/>.</exception>
		internal static ParameterDefinition Clone(IParameterDefinition templateParameterDef, ITypeReference typeRef) {
			if (templateParameterDef == null)
				throw new ArgumentNullException("templateParameterDef");
			if (typeRef == null)
				throw new ArgumentNullException("typeRef");

			// The declaring member, the flags and the name are copied from the template. Only the
			// type is replaced, by typeRef.
			return new ParameterDefinition() {
				declaringMember = templateParameterDef.DeclaringMember,
				flags = (templateParameterDef.IsByReference ? Flags.IsByReference : Flags.None) |
					(templateParameterDef.IsExtension ? Flags.IsExtension : Flags.None) |
					(templateParameterDef.IsOptional ? Flags.IsOptional : Flags.None) |
					(templateParameterDef.IsOutput ? Flags.IsOutput : Flags.None) |
					(templateParameterDef.IsParameterArray ? Flags.IsParameterArray : Flags.None),
				name = templateParameterDef.Name,
				type = typeRef,
			};
		}

		#region IParameterDefinition Members
		
		/// <summary>
		/// Gets the type member that declares the parameter.
		/// </summary>
		/// <value>The parameter's declaring parent.</value>
		public ITypeMemberDefinition DeclaringMember {
			get { return this.declaringMember; }
		}

		/// <summary>
		/// Gets a value indicating whether the parameter is passed by reference.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the parameter is passed by reference; otherwise, <see langword="false"/>.
		/// </value>
		public bool IsByReference {
			get { return (this.flags & Flags.IsByReference) == Flags.IsByReference; }
		}

		/// <summary>
		/// Gets a value indicating whether the parameter is an extension (this) parameter.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the parameter is an extension parameter; otherwise, <see langword="false"/>.
		/// </value>
		public bool IsExtension {
			get { return (this.flags & Flags.IsExtension) == Flags.IsExtension; }
		}

		/// <summary>
		/// Gets a value indicating whether the parameter has an optional value.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the parameter is optional; otherwise, <see langword="false"/>.
		/// </value>
		public bool IsOptional {
			get { return (this.flags & Flags.IsOptional) == Flags.IsOptional; }
		}

		/// <summary>
		/// Gets a value indicating whether the parameter is an output parameter.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the parameter is an output parameter; otherwise, <see langword="false"/>.
		/// </value>
		public bool IsOutput {
			get { return (this.flags & Flags.IsOutput) == Flags.IsOutput; }
		}

		/// <summary>
		/// Gets a value indicating whether the parameter is a parameter array.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the parameter is a parameter array; otherwise, <see langword="false"/>.
		/// </value>
		public bool IsParameterArray {
			get { return (this.flags & Flags.IsParameterArray) == Flags.IsParameterArray; }
		}

		/// <summary>
		/// Gets the parameter's name.
		/// </summary>
		/// <value>The parameter's name.</value>
		public string Name {
			get { return this.name; }
		}

		/// <summary>
		/// Gets the parameter's type.
		/// </summary>
		/// <value>
		/// An <see cref="ITypeReference"/> interface.
		/// </value>
		public ITypeReference Type {
			get { return this.type; }
		}
		
		#endregion

		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		/// <returns>A string representation of this instance.</returns>
		public override string ToString() {
			return "ParameterDefinition[Name=" + this.name + "]";
		}

	}

}
