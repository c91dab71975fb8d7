using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	/// <summary>
	/// Represents a base <see cref="ITreeConstructionNode"/> that allows for the construction of a new <see cref="IAstNode"/>implementation with dynamic properties and children.
	/// </summary>
	/// <typeparam name="TAstNode">The desired <see cref="IAstNode"/> type that is a reference type and has a parameterless constructor.</typeparam>
	internal abstract class TypedTreeConstructionNodeBase<TAstNode> : TreeConstructionNodeBase, IGrammarNode, ITypedTreeConstructionNode<TAstNode> where TAstNode : class, IAstNode {
		/// <summary>
		/// Created lazily by the builder methods, so Properties may be null when none were added.
		/// </summary>
		private List<ITreePropertyConstructionNode<TAstNode>> properties;

		/// <summary>
		/// Yields the grammar-node children first, then the property nodes. Property nodes count as
		/// grammar children, so grammar-wide processing reaches them too.
		/// </summary>
		IEnumerable<IGrammarNode> IGrammarNode.Children {
			get {
				// Children
				if (this.Children != null)
					foreach (var child in this.Children) {
						var grammarChild = child as IGrammarNode;
						if (grammarChild != null)
							yield return grammarChild;
					}

				// Properties
				if (this.properties != null)
					foreach (var property in this.properties) {
						var grammarProperty = property as IGrammarNode;
						if (grammarProperty != null)
							yield return grammarProperty;
					}
			}
		}

		/// <summary>
		/// Adds a clone of an explicit value to the collection obtained from a property of the <see cref="IAstNode"/> implementation being constructed when the node is being combined with matches to construct a new node.
		/// </summary>
		/// <typeparam name="TItem">The type being added to the collection property.</typeparam>
		/// <param name="expression">A lambda expression like 'n => n.Children' representing the collection property of the <typeparamref name="TAstNode"/> type to discover.</param>
		/// <param name="children">The <see cref="ITreeConstructionNode"/> instances that are combined with matches to construct a new node.</param>
		/// <returns>The current <see cref="ITypedTreeConstructionNode{TAstNode}"/> instance.</returns>
		public ITypedTreeConstructionNode<TAstNode> AddToCollectionProperty<TItem>(Expression<Func<TAstNode, ICollection<TItem>>> expression, params ITreeConstructionNode[] children) {
			// Each builder method returns this for chaining. Property nodes keep the order in
			// which they were added, and that is the order in which the typed subclass applies
			// them.
			if (this.properties == null)
				this.properties = new List<ITreePropertyConstructionNode<TAstNode>>();
			this.properties.Add(new AddToCollectionPropertyConstructionNode<TAstNode, TItem>(expression, children));

			return this;
		}

		/// <summary>
		/// Appends to the collection obtained from a property of the <see cref="IAstNode"/> implementation being constructed when the node is being combined with matches to construct a new node.
		/// </summary>
		/// <typeparam name="TProperty">The type of the property, which is typically a collection that also implements <see cref="ICollection{TProperty}"/></typeparam>
		/// <param name="expression">A lambda expression like 'n => n.Children' representing the collection property of the <typeparamref name="TAstNode"/> type to discover.</param>
		/// <param name="children">The <see cref="ITreeConstructionNode"/> instances that are combined with matches to construct a new node.</param>
		/// <returns>The current <see cref="ITypedTreeConstructionNode{TAstNode}"/> instance.</returns>
		[SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
		public ITypedTreeConstructionNode<TAstNode> AppendToProperty<TProperty>(Expression<Func<TAstNode, TProperty>> expression, params ITreeConstructionNode[] children) {
			if (this.properties == null)
				this.properties = new List<ITreePropertyConstructionNode<TAstNode>>();
			this.properties.Add(new AppendToPropertyConstructionNode<TAstNode, TProperty>(expression, children));

			return this;
		}

		/// <summary>
		/// Gets the children of the instance.
		/// </summary>
		/// <value>The children of the instance.</value>
		public override IEnumerable<ITreeConstructionNode> Children {
			// No children here; derived classes override this to supply them.
			get { return null; }
		}

		/// <summary>
		/// Gets the collection of <see cref="ITreePropertyConstructionNode{TAstNode}"/> instances used when the node is being combined with matches to construct the new node.
		/// </summary>
		/// <value>The collection of <see cref="ITreePropertyConstructionNode{TAstNode}"/> instances used when the node is being combined with matches to construct the new node</value>
		public IEnumerable<ITreePropertyConstructionNode<TAstNode>> Properties {
			// Exposes the list directly, so a caller could cast it back and change it.
			get { return this.properties; }
		}

		/// <summary>
		/// Sets the collection item properties of the child <see cref="IAstNode"/> implementation being constructed in a collection obtained from a property of the <see cref="IAstNode"/> being constructed when the node is being combined with matches to construct a new node.
		/// </summary>
		/// <typeparam name="TItem">The type of collection items in the property.</typeparam>
		/// <typeparam name="TProperty">The type of the collection items property.</typeparam>
		/// <param name="expression1">A lambda expression like 'n => n.Children' representing the collection property of the <typeparamref name="TAstNode"/> type to discover.</param>
		/// <param name="expression2">A lambda expression like 'n => n.Name' representing the property of the <typeparamref name="TItem"/> type to discover.</param>
		/// <param name="children">The <see cref="ITreeConstructionNode"/> instances that are combined with matches to construct a new node.</param>
		/// <returns>The current <see cref="ITypedTreeConstructionNode{TAstNode}"/> instance.</returns>
		public ITypedTreeConstructionNode<TAstNode> SetCollectionItemProperties<TItem, TProperty>(Expression<Func<TAstNode, ICollection<TItem>>> expression1, Expression<Func<TItem, TProperty>> expression2, params ITreeConstructionNode[] children)
			where TItem : IAstNode, new() {

			if (this.properties == null)
				this.properties = new List<ITreePropertyConstructionNode<TAstNode>>();
			this.properties.Add(new SetCollectionItemPropertiesConstructionNode<TAstNode, TItem, TProperty>(expression1, expression2, children));
			return this;
		}

		/// <summary>
		/// Sets the collection item properties of the child <see cref="IAstNode"/> implementation being constructed in a collection obtained from a property of the <see cref="IAstNode"/> being constructed when the node is being combined with matches to construct a new node.
		/// </summary>
		/// <typeparam name="TItem">The type of collection items in the property.</typeparam>
		/// <typeparam name="TProperty">The type of the collection items property.</typeparam>
		/// <param name="expression1">A lambda expression like 'n => n.Children' representing the collection property of the <typeparamref name="TAstNode"/> type to discover.</param>
		/// <param name="expression2">A lambda expression like 'n => n.Name' representing the property of the <typeparamref name="TItem"/> type to discover.</param>
		/// <param name="explicitValue">The explicit value for the value, which will be cloned.</param>
		/// <returns>The current <see cref="ITypedTreeConstructionNode{TAstNode}"/> instance.</returns>
		public ITypedTreeConstructionNode<TAstNode> SetCollectionItemProperties<TItem, TProperty>(Expression<Func<TAstNode, ICollection<TItem>>> expression1, Expression<Func<TItem, TProperty>> expression2, object explicitValue)
			where TItem : IAstNode, new() {

			if (this.properties == null)
				this.properties = new List<ITreePropertyConstructionNode<TAstNode>>();
			this.properties.Add(new SetCollectionItemPropertiesExplicitlyConstructionNode<TAstNode, TItem, TProperty>(expression1, expression2, explicitValue));
			return this;
		}
		
		/// <summary>
		/// Sets a property of the <see cref="IAstNode"/> implementation being constructed when the node is being combined with matches to construct a new node.
		/// </summary>
		/// <typeparam name="TProperty">The type of the property to set.</typeparam>
		/// <param name="expression">A lambda expression like 'n => n.Name' representing the property of the <typeparamref name="TAstNode"/> type to set.</param>
		/// <param name="children">The <see cref="ITreeConstructionNode"/> instances that are combined with matches to construct a new node.</param>
		/// <returns>The current <see cref="ITypedTreeConstructionNode{TAstNode}"/> instance.</returns>
		public ITypedTreeConstructionNode<TAstNode> SetProperty<TProperty>(Expression<Func<TAstNode, TProperty>> expression, params ITreeConstructionNode[] children) {
			// Properties are applied in the order added, so a later setter for the same property
			// overwrites an earlier one.
			if (this.properties == null)
				this.properties = new List<ITreePropertyConstructionNode<TAstNode>>();
			
			this.properties.Add(new SetPropertyConstructionNode<TAstNode, TProperty>(expression, children));
			
			return this;
		}

		/// <summary>
		/// Sets a property of the <see cref="IAstNode"/> implementation being constructed when the node is being combined with matches to construct a new node.
		/// </summary>
		/// <typeparam name="TProperty">The type of the property to set.</typeparam>
		/// <param name="expression">A lambda expression like 'n => n.Name' representing the property of the <typeparamref name="TAstNode"/> type to set.</param>
		/// <param name="explicitValue">The explicit value for the value, which will be cloned.</param>
		/// <returns>The current <see cref="ITypedTreeConstructionNode{TAstNode}"/> instance.</returns>
		public ITypedTreeConstructionNode<TAstNode> SetProperty<TProperty>(Expression<Func<TAstNode, TProperty>> expression, object explicitValue) {
			if (this.properties == null)
				this.properties = new List<ITreePropertyConstructionNode<TAstNode>>();

			this.properties.Add(new SetPropertyExplicitlyConstructionNode<TAstNode, TProperty>(expression, explicitValue));

			return this;
		}
	}
}
