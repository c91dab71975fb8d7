/*
 * Syntax-tree node for one parameter, holding an optional name, annotation and initializer
 * expression, a kind value, and a lazily created list of nested Parameter nodes. The properties
 * are plain field accessors, except ChildParameters, which allocates its list on first read. The
 * child enumerator exposes the members that are set, after the base class's children. Because
 * nested parameters are themselves Parameter nodes, a tree walk reaches their own members through
 * the same enumerator.
 */
using System.Collections;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	/// <summary>Represents a parameter.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class Parameter : AstNodeBase {

		#region Id

		public override int Id {
			get {
				return QuaneniaSoftware.Text.Languages.Python.Ast.Implementation.PythonAstNodeId.Parameter;
			}
		}

		#endregion

		#region AnnotationExpression

		private Expression annotationExpressionValue;

		/// <summary>Gets or sets the AnnotationExpression.</summary>
		public Expression AnnotationExpression {
			get { return annotationExpressionValue; }
			set { annotationExpressionValue = value; }
		}

		#endregion

		#region ChildParameters

		/// <summary>
		/// Null until ChildParameters is read; HasChildParameters tests this field so it can check
		/// for items without creating a list.
		/// </summary>
		private IList<Parameter> childParametersValue;

		/// <summary>Gets a collection of ChildParameters.</summary>
		public IList<Parameter> ChildParameters {
			get {
				if (childParametersValue == null) childParametersValue = new List<Parameter>();
				return childParametersValue;
			}
		}

		/// <summary>Gets whether ChildParameters has one or more items.</summary>
		public bool HasChildParameters {
			get {
				if ((childParametersValue != null) && (childParametersValue.Count > 0)) return true;
				return false;
			}
		}

		#endregion

		#region InitializerExpression

		private Expression initializerExpressionValue;

		/// <summary>Gets or sets the InitializerExpression.</summary>
		public Expression InitializerExpression {
			get { return initializerExpressionValue; }
			set { initializerExpressionValue = value; }
		}

		#endregion

		#region Kind

		private ParameterKind kindValue;

		/// <summary>Gets or sets the Kind.</summary>
		public ParameterKind Kind {
			get { return kindValue; }
			set { kindValue = value; }
		}

		#endregion

		#region Name

		private SimpleName nameValue;

		/// <summary>Gets or sets the Name.</summary>
		public SimpleName Name {
			get { return nameValue; }
			set { nameValue = value; }
		}

		#endregion

		#region GetChildrenEnumerator

		/// <summary>
		/// Yields the base children first, then the name, the nested parameters, the initializer
		/// and the annotation, in that fixed order. Null members and null list entries are left
		/// out, so a parameter with only a name yields just that name after the base children.
		/// </summary>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (nameValue != null) yield return nameValue;
			if (childParametersValue != null) {
				foreach (IAstNode target in childParametersValue)
					if (target != null) yield return target;
			}
			if (initializerExpressionValue != null) yield return initializerExpressionValue;
			if (annotationExpressionValue != null) yield return annotationExpressionValue;

		}

		#endregion

	}
}

#pragma warning restore 1591
