/*
 * Represents a resolver result that names a type itself, of kind Type. The type reference and the
 * instance flag are fixed at construction. The name is not stored but is computed from the type
 * reference each time Name is read.
 */
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation;
using System;
namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation
{
    internal class TypeResolverResult : ResolverResultBase, ITypeResolverResult, IResolverResult
    {
        private ITypeReference type;
        /// <summary>
        /// Supplied by the caller, unlike the member and variable results in this namespace, which
        /// always report true.
        /// </summary>
        private bool typeIsInstance;
        public TypeResolverResult(ITypeReference type, bool typeIsInstance)
        {
            // Rejecting null means Name and Type never work on a missing type reference.
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            this.type = type;
            this.typeIsInstance = typeIsInstance;
        }
        public override ResolverResultKind Kind
        {
            get
            {
                return ResolverResultKind.Type;
            }
        }
        public override string Name
        {
            get
            {
                return QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.TypeReference.GetName(Type);
            }
        }
        public override string ToString()
        {
            return "TypeResolverResult[Name=" + Name + "]";
        }
        public override ITypeReference Type
        {
            get
            {
                return type;
            }
        }
        public override bool TypeIsInstance
        {
            get
            {
                return typeIsInstance;
            }
        }
    }
}
