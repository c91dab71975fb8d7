using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	[GeneratedCodeAttribute( "LanguageDesigner", "12.2.572.0" )]
	public class InterfaceEventDeclaration : InterfaceMemberDeclaration, INamedTypeMember, IAstNode {

		private DelegateDeclaration delegateDeclarationValue;
		private QualifiedName delegateTypeValue;
		private SimpleName nameValue;

		public override int Id {
			get {
				return DotNetAstNodeId.InterfaceEventDeclaration;
			}
		}

		public DelegateDeclaration DelegateDeclaration {
			[DebuggerStepThrough()]
			get {
				return delegateDeclarationValue;
			}
			[DebuggerStepThrough()]
			set {
				delegateDeclarationValue = value;
			}
		}

		public QualifiedName DelegateType {
			[DebuggerStepThrough()]
			get {
				return delegateTypeValue;
			}
			[DebuggerStepThrough()]
			set {
				delegateTypeValue = value;
			}
		}

		public SimpleName Name {
			[DebuggerStepThrough()]
			get {
				return nameValue;
			}
			[DebuggerStepThrough()]
			set {
				nameValue = value;
			}
		}

		protected override IEnumerator < IAstNode > GetChildrenEnumerator() {

			IEnumerator < IAstNode > baseEnumerator = base.GetChildrenEnumerator();
			if ((baseEnumerator != null))  {
				while (baseEnumerator.MoveNext()) {
					yield return baseEnumerator.Current;
				}
			}
			if ((this.delegateTypeValue != null))  {
				yield return this.delegateTypeValue;
			}
			if ((this.delegateDeclarationValue != null))  {
				yield return this.delegateDeclarationValue;
			}
			if ((this.nameValue != null))  {
				yield return this.nameValue;
			}
		}

		public sealed override TypeMemberDeclarationKind Kind {
			get {
				return TypeMemberDeclarationKind.InterfaceEvent;
			}
		}
	}
}
