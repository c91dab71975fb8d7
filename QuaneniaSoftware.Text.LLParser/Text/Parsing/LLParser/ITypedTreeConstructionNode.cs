namespace QuaneniaSoftware.Text.Parsing.LLParser {
  using System;
  using System.Collections.Generic;
  using System.Linq.Expressions;

  /// <summary>
  /// Represents a typed tree construction node.
  /// </summary>
  /// <typeparam name="TAstNode">The type of the AST node.</typeparam>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
  public interface ITypedTreeConstructionNode<TAstNode> : ITreeConstructionNode where TAstNode : class, IAstNode {
	/// <summary>
	/// Adds the match for the child at the specified zero-based index to the end of a collection property.
	/// </summary>
	/// <typeparam name="TItem">The type of the item to add.</typeparam>
	/// <param name="expression">A simple expression accessing the argument's class member.</param>
	/// <param name="children">One or more child <see cref="ITreeConstructionNode"/> instances.</param>
	/// <returns>The root <see cref="ITypedTreeConstructionNode{TAstNode}"/> instance.</returns>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
	ITypedTreeConstructionNode<TAstNode> AddToCollectionProperty<TItem>(Expression<Func<TAstNode, ICollection<TItem>>> expression, params ITreeConstructionNode[] children);
	/// <summary>
	/// Appends the match for the child at the specified zero-based index to an existing property value.
	/// </summary>
	/// <typeparam name="TProperty">The type of the property value.</typeparam>
	/// <param name="expression">A simple expression accessing the argument's class member.</param>
	/// <param name="children">One or more child <see cref="ITreeConstructionNode"/> instances.</param>
	/// <returns>The root <see cref="ITypedTreeConstructionNode{TAstNode}"/> instance.</returns>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
	ITypedTreeConstructionNode<TAstNode> AppendToProperty<TProperty>(Expression<Func<TAstNode, TProperty>> expression, params ITreeConstructionNode[] children);
	/// <summary>
	/// Sets the property values of a collection items, once the collection has been constructed. At that point, indexes are reliable and it's safe to create dependencies to specific items.
	/// </summary>
	/// <typeparam name="TItem">The type of the item.</typeparam>
	/// <typeparam name="TProperty">The type of the property value.</typeparam>
	/// <param name="expression1">A simple expression accessing the argument's class member. This argument indicates the target collection.</param>
	/// <param name="expression2">A simple expression accessing the argument's class member. This argument indicates the property for value assignment.</param>
	/// <param name="children">One or more child <see cref="ITreeConstructionNode"/> instances.</param>
	/// <returns>The root <see cref="ITypedTreeConstructionNode{TAstNode}"/> instance.</returns>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
	ITypedTreeConstructionNode<TAstNode> SetCollectionItemProperties<TItem, TProperty>(Expression<Func<TAstNode, ICollection<TItem>>> expression1, Expression<Func<TItem, TProperty>> expression2, params ITreeConstructionNode[] children) where TItem : IAstNode, new();
	/// <summary>
	/// Sets the property values of a collection items, once the collection has been constructed. At that point, indexes are reliable and it's safe to create dependencies to specific items.
	/// </summary>
	/// <typeparam name="TItem">The type of the item.</typeparam>
	/// <typeparam name="TProperty">The type of the property value.</typeparam>
	/// <param name="expression1">A simple expression accessing the argument's class member. This argument indicates the target collection.</param>
	/// <param name="expression2">A simple expression accessing the argument's class member. This argument indicates the property for value assignment.</param>
	/// <param name="explicitValue">The explicit value to assign.</param>
	/// <returns>The root <see cref="ITypedTreeConstructionNode{TAstNode}"/> instance.</returns>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
	ITypedTreeConstructionNode<TAstNode> SetCollectionItemProperties<TItem, TProperty>(Expression<Func<TAstNode, ICollection<TItem>>> expression1, Expression<Func<TItem, TProperty>> expression2, object explicitValue) where TItem : IAstNode, new();
	/// <summary>
	/// Sets the property value.
	/// </summary>
	/// <typeparam name="TProperty">The type of the property value.</typeparam>
	/// <param name="expression">A simple expression accessing the argument's class member.</param>
	/// <param name="children">One or more child <see cref="ITreeConstructionNode"/> instances.</param>
	/// <returns>The root <see cref="ITypedTreeConstructionNode{TAstNode}"/> instance.</returns>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
	ITypedTreeConstructionNode<TAstNode> SetProperty<TProperty>(Expression<Func<TAstNode, TProperty>> expression, params ITreeConstructionNode[] children);
	/// <summary>
	/// Sets the property value explicitly.
	/// </summary>
	/// <typeparam name="TProperty">The type of the property value.</typeparam>
	/// <param name="expression">A simple expression accessing the argument's class member.</param>
	/// <param name="explicitValue">The explicit value to assign.</param>
	/// <returns>The root <see cref="ITypedTreeConstructionNode{TAstNode}"/> instance.</returns>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
	ITypedTreeConstructionNode<TAstNode> SetProperty<TProperty>(Expression<Func<TAstNode, TProperty>> expression, object explicitValue);
  }
}
