namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation
{
	/// <summary>
	/// Represents a type definition for the &amp; modifier.
	/// </summary>
	internal class ByReferenceType : WrappedTypeDefinitionBase
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="ByReferenceType"/> class.
		/// </summary>
		/// <param name="elementType">The element type that is referenced.</param>
		public ByReferenceType(ITypeDefinition elementType) : base(elementType) {
		}

		/// <summary>
		/// Appended to the element type's name, so a by-reference to a type named Int32 reports the
		/// name Int32&amp;.
		/// </summary>
		private static string Suffix {
			get {
				return "&";
			}
		}

		/// <summary>
		/// Gets the element type of the array object or by-reference object or the pointer.
		/// </summary>
		/// <value>The element type of the array object or by-reference object or the pointer.</value>
		public override ITypeDefinition ElementType {
			get {
				// The by-reference wrapper has exactly one element type, the definition passed to
				// the constructor.
				return WrappedTypeDefinition;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether the current type definition is an array.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if the current type definition is an array; otherwise, <strong>false</strong>.
		/// </value>
		public override bool IsArray {
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether the current type definition represents a type reference by-reference.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if the current type definition represents a by-reference type; otherwise, <strong>false</strong>.
		/// </value>
		public override bool IsByReference {
			get {
				return true;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether the current type definition represents a pointer.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if the current type definition represents a pointer; otherwise, <strong>false</strong>.
		/// </value>
		public override bool IsPointer {
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets the name of this member.
		/// </summary>
		/// <value>The name of this member.</value>
		public override string Name {
			get {
				// The suffix is added on every read rather than stored, so the name follows
				// whatever the wrapped definition reports.
				return base.Name + Suffix;
			}
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString() {
			// Shows the element type rather than the name, so the text does not depend on the
			// suffix.
			return "ByReferenceType[ElementType=" + ElementType + "]";
		}

	}

}
