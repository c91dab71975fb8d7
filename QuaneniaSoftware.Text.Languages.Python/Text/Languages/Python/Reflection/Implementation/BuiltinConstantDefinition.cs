namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation
{
    /// <summary>
    /// Represents the definition of a builtin constant.
    /// </summary>
    internal class BuiltinConstantDefinition : VariableDefinition, IVersionedReflectionDefinition
    {
        public BuiltinConstantDefinition(PythonVersionRange versionRange, string name, ITypeDefinition typeDef)
        {
            this.VersionRange = versionRange;
            this.name = name;
            // The type may be null, as it is for None, NotImplemented and Ellipsis.
            this.type = typeDef;

            // Every built-in constant belongs to Builtins.Module.
            this.declaringModule = Builtins.Module;
        }

        /// <summary>
        /// Gets a value indicating whether the definition is a constant.
        /// </summary>
        public override bool IsConstant
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the version range of the definition.
        /// </summary>
        public PythonVersionRange VersionRange { get; private set; }
    }
}
