using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation
{

	/// <summary>
	/// Represents a parameter definition within a constructed type member definition parameter.
	/// </summary>
	internal class ConstructedParameterDefinition : IParameterDefinition, IReflectionDefinition
	{

		// Members
		private ConstructedTypeMemberDefinition declaringMember;
		/// <summary>
		/// Every property except Type reads straight through to this wrapped definition.
		/// </summary>
		private IParameterDefinition wrappedParameterDef;
		private ITypeReference type;

		/// <summary>
		/// Initializes a new instance of the <see cref="ConstructedParameterDefinition"/> class.
		/// </summary>
		/// <param name="wrappedParameterDef">The <see cref="IParameterDefinition"/> to wrap.</param>
		/// <param name="declaringMember">The <see cref="ConstructedTypeMemberDefinition"/> that declared the constructed parameter.</param>
		/// <exception cref="ArgumentNullException">
		/// 	<para><paramref name="wrappedParameterDef" /> is a null reference (<strong>Nothing</strong> in Visual Basic).</para>
		///   <para>-or-</para>
		///   <para><paramref name="declaringMember" /> is a null reference (<strong>Nothing</strong> in Visual Basic).</para>
		/// </exception>
		internal ConstructedParameterDefinition(IParameterDefinition wrappedParameterDef, ConstructedTypeMemberDefinition declaringMember) {

			// Validate arguments
			if (wrappedParameterDef == null)
				throw new ArgumentNullException("wrappedParameterDef");
			// Both arguments are required, since Type later calls back into the declaring member
			// to substitute type arguments.
			if (declaringMember == null)
				throw new ArgumentNullException("declaringMember");

			// Initialize members
			this.wrappedParameterDef = wrappedParameterDef;
			// The declaring member supplies the type parameter mappings used when the parameter
			// type is resolved.
			this.declaringMember = declaringMember;

		}

		/// <summary>
		/// Gets the definition of the declaring member.
		/// </summary>
		/// <value>The definition of the declaring member.</value>
		public ITypeMemberDefinition DeclaringMember {
			get {
				return declaringMember;
			}
		}

		/// <summary>
		/// Gets whether the parameter has a modifier on the type which indicates that the item should be passed
		/// by reference.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if the parameter has a modifier on the type which indicates that the item should be passed
		/// by reference; otherwise, <strong>false</strong>.
		/// </value>
		public bool IsByReference {
			get {
				return wrappedParameterDef.IsByReference;
			}
		}

		/// <summary>
		/// Gets whether the parameter has the extension modifier.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if the parameter has the extension modifier; otherwise, <strong>false</strong>.
		/// </value>
		public bool IsExtension {
			get {
				return wrappedParameterDef.IsExtension;
			}
		}

		/// <summary>
		/// Gets whether the parameter has the optional modifier.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if the parameter has the optional modifier; otherwise, <strong>false</strong>.
		/// </value>
		public bool IsOptional {
			get {
				return wrappedParameterDef.IsOptional;
			}
		}

		/// <summary>
		/// Gets whether the parameter is an output parameter.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if the parameter has the output modifier; otherwise, <strong>false</strong>.
		/// </value>
		public bool IsOutput {
			get {
				return wrappedParameterDef.IsOutput;
			}
		}

		/// <summary>
		/// Gets whether the parameter has the parameter array modifier.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if the parameter has the parameter array modifier; otherwise, <strong>false</strong>.
		/// </value>
		public bool IsParameterArray {
			get {
				return wrappedParameterDef.IsParameterArray;
			}
		}

		/// <summary>
		/// Gets the name of this member.
		/// </summary>
		/// <value>The name of this member.</value>
		public string Name {
			get {
				return wrappedParameterDef.Name;
			}
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString() {
			return "ConstructedParameterDefinition[Name=" + Name + "]";
		}

		/// <summary>
		/// Gets the reference to the declared type of the parameter.
		/// </summary>
		/// <value>The reference to the declared type of the parameter.</value>
		public ITypeReference Type {
			get {
				if (type == null)
					type = declaringMember.ConstructTypeReference(wrappedParameterDef.Type);
				return type;
			}
		}

	}

}
