/*
 * Describes a named variable with its type, declaring member and range-variable flag. Values are
 * set once in the constructor and cannot change afterwards. Only the name is required; type and
 * declaring member may be null.
 */
namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation
{
	using System;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Identifies a variable.
	/// </summary>
	internal class VariableDefinition : IVariableDefinition
	{
		public VariableDefinition(ITypeReference type, string name, ITypeMemberDefinition declaringMember, bool isRangeVariable)
		{
			// The name is the only argument checked, because ToString and callers rely on it being
			// present.
			if (name == null)
				throw new ArgumentNullException("name");

			this.Type = type;
			this.Name = name;
			this.DeclaringMember = declaringMember;
			this.IsRangeVariable = isRangeVariable;
		}

		public ITypeMemberDefinition DeclaringMember { get; private set; }
		public bool IsRangeVariable { get; private set; }
		public string Name { get; private set; }
		
		public override string ToString()
		{
			return "VariableDefinition[Name=" + this.Name + "]";
		}

		public ITypeReference Type { get; private set; }
	}
}
