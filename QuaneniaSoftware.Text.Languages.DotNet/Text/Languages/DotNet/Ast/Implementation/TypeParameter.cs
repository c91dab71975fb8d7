using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	/// <summary>
	/// Represents a generated language element node.
	/// </summary>
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class TypeParameter : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {

		private IList<AttributeSection> attributeSectionsValue;
		private Boolean hasDefaultConstructorConstraintValue;
		private Boolean hasNotNullableValueTypeConstraintValue;
		private Boolean hasReferenceTypeConstraintValue;
		private String nameValue;
		private IList<QualifiedName> typeConstraintsValue;
		private VarianceAnnotation varianceAnnotationValue;
	
		/// <summary>
		/// Gets the unique numeric ID of the <see cref="IAstNode"/> instance, which is unique among all nodes
		/// within all languages.
		/// </summary>
		/// <value>
		/// An <see cref="Int32"/> representing the unique numeric ID of the <see cref="IAstNode"/> instance.
		/// </value>
		public override Int32 Id { 
			get {
				return  DotNetAstNodeId.TypeParameter;
			}
		}
		
		/// <summary>
		/// Gets the node collection of the <see cref="AttributeSection"/> instances associated with this node.
		/// </summary>
		/// <value>
		/// An <see cref="IList{T}"/> containing the node collection of the <see cref="AttributeSection"/> instances associated
		/// with this node.
		/// </value>
		public IList<AttributeSection> AttributeSections { 
			get {
				if (this.attributeSectionsValue == null) this.attributeSectionsValue = new List<AttributeSection>();
				return  this.attributeSectionsValue;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether one or more <see cref="AttributeSection"/> instances are associated with this node.
		/// </summary>
		/// <value>
		/// <b>True</b> if one or more <see cref="AttributeSection"/> instances are associated with this node;
		/// otherwise, <b>false</b>.
		/// </value>
		public Boolean HasAttributeSections { 
			get {
				if ((this.attributeSectionsValue != null) && (this.attributeSectionsValue.Count > 0)) return  true;
				return  false;
			}
		}
		
		/// <summary>
		/// <para>
		/// Gets or sets a value indicating whether the new constraint has a default constructor constraint.
		/// </para>
		/// </summary>
		/// <value>
		/// A <see cref="Boolean"/> value indicating whether the new constraint has a default constructor constraint.
		/// The default value is <b>False</b>.
		/// </value>
		public Boolean HasDefaultConstructorConstraint { 
			get {
				return  this.hasDefaultConstructorConstraintValue;
			}
			set {
				this.hasDefaultConstructorConstraintValue = value;
			}
		}
		
		/// <summary>
		/// <para>
		/// Gets or sets a value indicating whether the new constraint has a not nullable value type constraint.
		/// </para>
		/// </summary>
		/// <value>
		/// A <see cref="Boolean"/> value indicating whether the new constraint has a not nullable value type constraint.
		/// The default value is <b>False</b>.
		/// </value>
		public Boolean HasNotNullableValueTypeConstraint { 
			get {
				return  this.hasNotNullableValueTypeConstraintValue;
			}
			set {
				this.hasNotNullableValueTypeConstraintValue = value;
			}
		}
		
		/// <summary>
		/// <para>
		/// Gets or sets a value indicating whether the new constraint has a reference type constraint.
		/// </para>
		/// </summary>
		/// <value>
		/// A <see cref="Boolean"/> value indicating whether the new constraint has a reference type constraint.
		/// The default value is <b>False</b>.
		/// </value>
		public Boolean HasReferenceTypeConstraint { 
			get {
				return  this.hasReferenceTypeConstraintValue;
			}
			set {
				this.hasReferenceTypeConstraintValue = value;
			}
		}
		
		/// <summary>
		/// <para>
		/// Gets or sets value indicating the name of the type parameter.
		/// </para>
		/// </summary>
		/// <value>
		/// A <see cref="String"/> value indicating the name of the type parameter.
		/// The default value is <b>Nothing</b>.
		/// </value>
		public String Name { 
			get {
				return  this.nameValue;
			}
			set {
				this.nameValue = value;
			}
		}
		
		/// <summary>
		/// Gets the node collection of the <see cref="QualifiedName"/> instances associated with this node.
		/// </summary>
		/// <value>
		/// An <see cref="IList{T}"/> containing the node collection of the <see cref="QualifiedName"/> instances associated
		/// with this node.
		/// </value>
		/// <remarks>
		/// <para>
		/// <b>TypeConstraints</b> specifies that the type argument supplied for a generic class, struct, interface, method, 
		/// or delegate must fulfill certain requirements. For type parameters that have type constraints, any attempt to 
		/// construct a type using non-conforming types will generate an error.
		/// </para>
		/// <para>
		/// The requirements are specified by the constraint syntax.
		/// </para>
		/// </remarks>
		public IList<QualifiedName> TypeConstraints { 
			get {
				if (this.typeConstraintsValue == null) this.typeConstraintsValue = new List<QualifiedName>();
				return  this.typeConstraintsValue;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether one or more <see cref="QualifiedName"/> instances are associated with this node.
		/// </summary>
		/// <value>
		/// <b>True</b> if one or more <see cref="QualifiedName"/> instances are associated with this node;
		/// otherwise, <b>false</b>.
		/// </value>
		public Boolean HasTypeConstraints { 
			get {
				if ((this.typeConstraintsValue != null) && (this.typeConstraintsValue.Count > 0)) return  true;
				return  false;
			}
		}
		
		/// <summary>
		/// <para>
		/// Gets or sets the variance annotation for the generic constraint.
		/// </para>
		/// </summary>
		/// <value>
		/// A <see cref="VarianceAnnotation"/> value indicating the variance annotation for the generic constraint.
		/// The default value is <b>Invariant</b>.
		/// </value>
		public VarianceAnnotation VarianceAnnotation { 
			get {
				return  this.varianceAnnotationValue;
			}
			set {
				this.varianceAnnotationValue = value;
			}
		}
		
		/// <summary>
		/// Returns an enumerator that iterates through all contained child nodes.
		/// </summary>
		/// <returns>
		/// An <see cref="IEnumerator{T}"/> of <see cref="IAstNode"/> that can be used to iterate through
		/// all contained child nodes.
		/// </returns>
		/// <remarks>
		/// <see cref="GetChildrenEnumerator"/> is used to implement the <see cref="IAstNode"/> interface because it
		/// allows the method to lazily return an enumerator for the child node collection.
		/// </remarks>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			if (this.attributeSectionsValue != null) {
				foreach (AttributeSection attributeSectionsSectionItem in this.attributeSectionsValue) {
					if (attributeSectionsSectionItem != null) yield return attributeSectionsSectionItem;
				}
			}
			if (this.typeConstraintsValue != null) {
				foreach (QualifiedName typeConstraintsSectionItem in this.typeConstraintsValue) {
					if (typeConstraintsSectionItem != null) yield return typeConstraintsSectionItem;
				}
			}
		}
	}
}
