/*
 * Stores a field's type and returns it read-only through ReturnType.
 */
namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	internal class FieldDefinition : TypeMemberDefinitionBase {
		/// <summary>
		/// ReturnType yields null until assembly code assigns this.
		/// </summary>
		internal ITypeReference returnType = null;

		/// <summary>
		/// Gets the return type.
		/// </summary>
		public override ITypeReference ReturnType {
			get {
				return this.returnType;
			}
		}
	}
}
