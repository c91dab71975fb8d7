using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	[GeneratedCodeAttribute( "LanguageDesigner", "12.2.572.0" )]
	public class InterfaceDeclaration : TypeDeclaration {

		private IList < QualifiedName > baseTypesValue;
		private InterfaceBody bodyValue;
		private IList < TypeParameter > typeParametersValue;

		public override int Id {
			get {
				return DotNetAstNodeId.InterfaceDeclaration;
			}
		}

		public IList < QualifiedName > BaseTypes {
			[DebuggerStepThrough()]
			get {
				if (( this.baseTypesValue == null ))  {
					this.baseTypesValue = new List < QualifiedName >();
				}
				return this.baseTypesValue;
			}
		}

		public bool HasBaseTypes {
			[DebuggerStepThrough()]
			get {
				if ((( this.baseTypesValue != null ) 
							&& ( this.baseTypesValue.Count > 0 )))  {
					return true;
				}
				return false;
			}
		}

		public InterfaceBody Body {
			[DebuggerStepThrough()]
			get {
				return bodyValue;
			}
			[DebuggerStepThrough()]
			set {
				bodyValue = value;
			}
		}

		public IList < TypeParameter > TypeParameters {
			[DebuggerStepThrough()]
			get {
				if (( this.typeParametersValue == null ))  {
					this.typeParametersValue = new List < TypeParameter >();
				}
				return this.typeParametersValue;
			}
		}

		public bool HasTypeParameters {
			[DebuggerStepThrough()]
			get {
				if ((( this.typeParametersValue != null ) 
							&& ( this.typeParametersValue.Count > 0 )))  {
					return true;
				}
				return false;
			}
		}

		protected override IEnumerator < IAstNode > GetChildrenEnumerator() {

			IEnumerator < IAstNode > baseEnumerator = base.GetChildrenEnumerator();
			if ((baseEnumerator != null))  {
				while (baseEnumerator.MoveNext()) {
					yield return baseEnumerator.Current;
				}
			}
			if ((this.typeParametersValue != null))  {
				foreach (TypeParameter node in this.typeParametersValue) {
					if ((node != null))  {
						yield return node;
					}
				}
			}
			if ((this.baseTypesValue != null))  {
				foreach (QualifiedName node in this.baseTypesValue) {
					if ((node != null))  {
						yield return node;
					}
				}
			}
			if ((this.bodyValue != null))  {
				yield return this.bodyValue;
			}
		}

		public sealed override TypeDeclarationKind Kind {
			get {
				return TypeDeclarationKind.Interface;
			}
		}
	}
}
