/*
 * Wraps a resolved type member as a resolver result of kind TypeMember, so callers can read it
 * through the common result interface. Name and Type are read from the wrapped member on each
 * access, with Type being the member's return type, and the result always reports its type as an
 * instance.
 */
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using System;
namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation
{
    internal class TypeMemberResolverResult : ResolverResultBase, ITypeMemberResolverResult, IResolverResult
    {
        public TypeMemberResolverResult(ITypeMemberDefinition member)
        {
            // A null member is rejected here so that Name and Type can dereference Member without
            // checks.
            if (member == null)
            {
                throw new ArgumentNullException("member");
            }
            Member = member;
        }
        public override ResolverResultKind Kind
        {
            get
            {
                return ResolverResultKind.TypeMember;
            }
        }
        public ITypeMemberDefinition Member { get; private set; }
        public override string Name
        {
            get
            {
                return Member.Name;
            }
        }
        public override string ToString()
        {
            return "TypeMemberResolverResult[Name=" + Name + "]";
        }
        public override ITypeReference Type
        {
            get
            {
                return Member.ReturnType;
            }
        }
        public override bool TypeIsInstance
        {
            get
            {
                return true;
            }
        }
    }
}
