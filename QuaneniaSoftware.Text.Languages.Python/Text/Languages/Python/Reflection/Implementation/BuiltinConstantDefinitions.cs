using System.Linq;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {
	/// <summary>
	/// Represents a collection of built-in constant definitions.
	/// </summary>
	internal class BuiltinConstantDefinitions {

		/// <summary>
		/// Initializes a new instance of the <see cref="BuiltinConstantDefinitions"/> class.
		/// </summary>
		public BuiltinConstantDefinitions() {
			this.Initialize();
		}

		/// <summary>
		/// Initializes this instance.
		/// </summary>
		private void Initialize() {
			// Every constant here applies to all versions.
			this.False = new BuiltinConstantDefinition(PythonVersionRange.All, "False", Builtins.Types.Bool);
			this.True = new BuiltinConstantDefinition(PythonVersionRange.All, "True", Builtins.Types.Bool);
			// None, NotImplemented and Ellipsis are given no type, so Type returns null for them.
			this.None = new BuiltinConstantDefinition(PythonVersionRange.All, "None", null);
			this.NotImplemented = new BuiltinConstantDefinition(PythonVersionRange.All, "NotImplemented", null);
			this.Ellipsis = new BuiltinConstantDefinition(PythonVersionRange.All, "Ellipsis", null);

			// This must run after the properties above are assigned, or the array would capture
			// nulls. The order is False, True, None, NotImplemented, Ellipsis.
			this.All = VariableDefinitionCollection.Create(
				new IVariableDefinition[] { this.False, this.True, this.None, this.NotImplemented, this.Ellipsis }
			);
		}

		/// <summary>
		/// Gets an <see cref="IVariableDefinitionCollection"/> of all items.
		/// </summary>
		public IVariableDefinitionCollection All { get; private set; }

		/// <summary>
		/// Gets the Ellipsis item.
		/// </summary>
		public IVariableDefinition Ellipsis { get; private set; }

		/// <summary>
		/// Gets the False item.
		/// </summary>
		public IVariableDefinition False { get; private set; }

		/// <summary>
		/// Gets the None item.
		/// </summary>
		public IVariableDefinition None { get; private set; }

		/// <summary>
		/// Gets the NotImplemented item.
		/// </summary>
		public IVariableDefinition NotImplemented { get; private set; }

		/// <summary>
		/// Gets the True item.
		/// </summary>
		public IVariableDefinition True { get; private set; }
	}
}
