/*
 * Creates definitions of builtin functions, each tagged with a Python version range and attached
 * to the builtins module. The second constructor chains to the first, then sets the class-method
 * and static-method flags.
 */
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation
{
    /// <summary>
    /// Represents a builtin function definition.
    /// </summary>
    internal class BuiltinFunctionDefinition : FunctionDefinition, IVersionedReflectionDefinition
    {
        public BuiltinFunctionDefinition(PythonVersionRange versionRange, string name, string docstring, ITypeDefinition returnTypeDef, params IParameterDefinition[] parameterDefs)
        {
            this.VersionRange = versionRange;
            this.name = name;
            // The docstring is wrapped in R""" and """, so "abs(x)" is stored as R"""abs(x)""",
            // and a null docstring stays null.
            this.docstring = (docstring != null) ? "R\"\"\"" + docstring + "\"\"\"" : null;
            this.returnType = returnTypeDef;
            
            // A null or empty array leaves parameters null, and the Parameters getter then returns
            // the shared empty collection.
            if ((parameterDefs != null) && (parameterDefs.Length > 0))
                this.parameters = ParameterDefinitionCollection.Create(parameterDefs);

            this.declaringModule = Builtins.Module;
        }

        public BuiltinFunctionDefinition(PythonVersionRange versionRange, string name, string docstring, bool isClassMethod, bool isStaticMethod, ITypeDefinition returnTypeDef, params IParameterDefinition[] parameterDefs) : this(versionRange, name, docstring, returnTypeDef, parameterDefs)
        {
            this.isClassMethod = isClassMethod;
            this.isStaticMethod = isStaticMethod;
        }

        /// <summary>
        /// Gets the version range of the definition.
        /// </summary>
        public PythonVersionRange VersionRange { get; private set; }
    }
}
