/*
 * Wraps a resolved variable definition as a resolver result of kind Variable. Name and Type are
 * forwarded to the variable on each access, and the type is always reported as an instance.
 */
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using System;
namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation
{
    internal class VariableResolverResult : ResolverResultBase, IVariableResolverResult, IResolverResult
    {
        public VariableResolverResult(IVariableDefinition variable)
        {
            // Null is rejected because Name and Type dereference Variable without checks.
            if (variable == null)
            {
                throw new ArgumentNullException("variable");
            }
            Variable = variable;
        }
        public override ResolverResultKind Kind
        {
            get
            {
                return ResolverResultKind.Variable;
            }
        }
        public override string Name
        {
            get
            {
                return Variable.Name;
            }
        }
        public override string ToString()
        {
            return "VariableResolverResult[Name=" + Name + "]";
        }
        public override ITypeReference Type
        {
            get
            {
                return Variable.Type;
            }
        }
        public override bool TypeIsInstance
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Set only by the constructor, so it is never null once the object exists.
        /// </summary>
        public IVariableDefinition Variable { get; private set; }
    }
}
