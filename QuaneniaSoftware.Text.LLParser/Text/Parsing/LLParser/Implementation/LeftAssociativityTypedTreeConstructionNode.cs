/*
 * Builds a node through a wrapped construction node, then rotates a right-nested pair of
 * TDerivedAstNode nodes so the right node becomes the new top with the old root as its left
 * operand. The constructor turns two property lambdas into getter and setter delegates.
 * RotateTreeLeftIterative collects qualifying pairs with GetStackData and SetRootRight, relinks
 * them with SetRightLeft and returns the new top node; an optional condition vetoes pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using QuaneniaSoftware.Products.Text.LLParser;
namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation
{
	internal class LeftAssociativityTypedTreeConstructionNode<TAstNode, TDerivedAstNode> : TypedTreeConstructionNodeBase<TAstNode>
		where TAstNode : class, IAstNode
		where TDerivedAstNode : class, TAstNode
	{
		private ITreeConstructionNode childNode;
		/// <summary>
		/// Optional test on a root and its right node; null lets every TDerivedAstNode pair rotate.
		/// </summary>
		private Func<TDerivedAstNode, TDerivedAstNode, bool> condition;
		private Func<TDerivedAstNode, TAstNode> leftPropGetter;
		/// <summary>
		/// Holds the member name for error messages; stays "??" when the member has no name.
		/// </summary>
		private string leftPropName = "??";
		private Action<TDerivedAstNode, TAstNode> leftPropSetter;
		private Func<TDerivedAstNode, TAstNode> rightPropGetter;
		private string rightPropName = "??";
		private Action<TDerivedAstNode, TAstNode> rightPropSetter;


		/// <summary>
		/// One qualifying pair: a root and the TDerivedAstNode stored in its right property.
		/// </summary>
		class RotationData
		{
			public TDerivedAstNode RightAstNode;
			public TDerivedAstNode RootAstNode;
		}


		public LeftAssociativityTypedTreeConstructionNode(ITreeConstructionNode childNode, Expression<Func<TDerivedAstNode, TAstNode>> leftPropExpression, Expression<Func<TDerivedAstNode, TAstNode>> rightPropExpression, Func<TDerivedAstNode, TDerivedAstNode, bool> condition)
		{
			if (childNode == null)
				throw new System.ArgumentNullException("childNode");
			if (leftPropExpression == null)
				throw new System.ArgumentNullException("leftPropExpression");
			if (rightPropExpression == null)
				throw new System.ArgumentNullException("rightPropExpression");
			this.childNode = childNode;
			this.condition = condition;

			// Each lambda body must be a member access to a property with public get and set
			// accessors; otherwise ArgumentException names the offending parameter.
			var leftPropMemberExpression = leftPropExpression.Body as MemberExpression;
			if ((leftPropMemberExpression != null) && (leftPropMemberExpression.Member != null))
			{
				if (!string.IsNullOrEmpty(leftPropMemberExpression.Member.Name))
					this.leftPropName = leftPropMemberExpression.Member.Name;

				var leftPropertyInfo = leftPropMemberExpression.Member as PropertyInfo;
				if (leftPropertyInfo != null)
				{
					var leftPropMethodInfoGet = leftPropertyInfo.GetGetMethod();
					if (leftPropMethodInfoGet != null)
						this.leftPropGetter = (Func<TDerivedAstNode, TAstNode>)leftPropMethodInfoGet.CreateDelegate(typeof(Func<TDerivedAstNode, TAstNode>));
					else
						throw new System.ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeNoPublicPropertyGetter, typeof(TDerivedAstNode).Name, leftPropertyInfo.Name), "leftPropExpression");
					var leftPropMethodInfoSet = leftPropertyInfo.GetSetMethod();
					if (leftPropMethodInfoSet != null)
						this.leftPropSetter = (Action<TDerivedAstNode, TAstNode>)leftPropMethodInfoSet.CreateDelegate(typeof(Action<TDerivedAstNode, TAstNode>));
					else
						throw new System.ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeNoPublicPropertySetter, typeof(TDerivedAstNode).Name, leftPropertyInfo.Name), "leftPropExpression");
				}
				else
					throw new System.ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeNotProperty, typeof(TDerivedAstNode).Name, leftPropName), "leftPropExpression");
			}
			else
				throw new System.ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeNotMemberExpression, typeof(TDerivedAstNode).Name), "leftPropExpression");

			var rightPropMemberExpression = rightPropExpression.Body as MemberExpression;
			if ((rightPropMemberExpression != null) && (rightPropMemberExpression.Member != null))
			{
				if (!string.IsNullOrEmpty(rightPropMemberExpression.Member.Name))
					this.rightPropName = rightPropMemberExpression.Member.Name;

				var rightPropertyInfo = rightPropMemberExpression.Member as PropertyInfo;
				if (rightPropertyInfo != null)
				{
					var rightPropMethodInfoGet = rightPropertyInfo.GetGetMethod();
					if (rightPropMethodInfoGet != null)
						this.rightPropGetter = (Func<TDerivedAstNode, TAstNode>)rightPropMethodInfoGet.CreateDelegate(typeof(Func<TDerivedAstNode, TAstNode>));
					else
						throw new System.ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeNoPublicPropertyGetter, typeof(TDerivedAstNode).Name, rightPropertyInfo.Name), "rightPropExpression");
					var rightPropMethodInfoSet = rightPropertyInfo.GetSetMethod();
					if (rightPropMethodInfoSet != null)
						this.rightPropSetter = (Action<TDerivedAstNode, TAstNode>)rightPropMethodInfoSet.CreateDelegate(typeof(Action<TDerivedAstNode, TAstNode>));
					else
						throw new System.ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeNoPublicPropertySetter, typeof(TDerivedAstNode).Name, rightPropertyInfo.Name), "rightPropExpression");
				}
				else
					throw new System.ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeNotProperty, typeof(TDerivedAstNode).Name, rightPropName), "rightPropExpression");
			}
			else
				throw new System.ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeNotMemberExpression, typeof(TDerivedAstNode).Name), "rightPropExpression");
		}
		
		/// <summary>
		/// Returns a pair only when the node is a TDerivedAstNode, its right value is also one, and
		/// the condition, if any, accepts them; otherwise null stops the walk.
		/// </summary>
		private RotationData GetStackData(IAstNode astNode)
		{
			var rootNode = astNode as TDerivedAstNode;
			if (rootNode != null)
			{
				var rightNode = this.rightPropGetter(rootNode) as TDerivedAstNode;
				if (rightNode != null)
				{
					if ((this.condition == null) || (this.condition(rootNode, rightNode)))
						return new RotationData() { RootAstNode = rootNode, RightAstNode = rightNode };
				}
			}
			return null;
		}

		private IAstNode RotateTreeLeftIterative(IAstNode astNode)
		{
			var rotationData = this.GetStackData(astNode);
			if (rotationData != null)
			{
				// Stack up the rotation data
				var rotationDataStack = new List<RotationData>();
				rotationDataStack.Add(rotationData);
				this.SetRootRight(rotationData);
				// The walk keeps asking about the same root, whose right property now holds the
				// former left operand of its old right node, so each further pair found has the
				// same root and is inserted at the front.
				rotationData = GetStackData(rotationData.RootAstNode);
				while (rotationData != null)
				{
					rotationDataStack.Insert(0, rotationData);
					this.SetRootRight(rotationData);
					rotationData = GetStackData(rotationData.RootAstNode);
				}

				// The most recently found pair is relinked first, with the original root as the
				// left operand hung under its right node.
				rotationData = rotationDataStack[0];
				TDerivedAstNode newRightLeftChildAstNode = rotationData.RootAstNode;
				while (rotationDataStack.Count > 1)
				{
					// Each right node takes the previously relinked node as its left operand,
					// building the chain bottom up.
					this.SetRightLeft(rotationData, newRightLeftChildAstNode);
					newRightLeftChildAstNode = rotationData.RightAstNode;

					rotationDataStack.RemoveAt(0);
					rotationData = rotationDataStack[0];
				}
				this.SetRightLeft(rotationData, newRightLeftChildAstNode);

				// Worked case: for root R0 with left a and right R1(b, c), b a leaf, SetRootRight
				// makes R0 = (a, b), no further pair exists, SetRightLeft makes R1 = (R0, c), and
				// R1 is returned.
				return rotationData.RightAstNode;
			}
			// Nodes that do not qualify come back unchanged.
			return astNode;
		}

		private void SetRightLeft(RotationData data, TAstNode newRightLeftChildAstNode)
		{
			// A null replacement falls back to the root; the right node's start offset then moves
			// to that of its new left operand.
			newRightLeftChildAstNode = newRightLeftChildAstNode ?? data.RootAstNode;
			this.leftPropSetter(data.RightAstNode, newRightLeftChildAstNode);
			if (newRightLeftChildAstNode != null)
				data.RightAstNode.StartOffset = newRightLeftChildAstNode.StartOffset;
		}

		private void SetRootRight(RotationData data)
		{
			// The root takes over the right node's left operand as its own right operand and its
			// end offset moves to that operand's end; a null operand leaves the offset as it was.
			var newRootRightAstNode = this.leftPropGetter(data.RightAstNode);
			this.rightPropSetter(data.RootAstNode, newRootRightAstNode);
			if (newRootRightAstNode != null)
				data.RootAstNode.EndOffset = newRootRightAstNode.EndOffset;
		}


		public override IAstNode CreateNode(IAstNodeMatchCollection matches)
		{
			var astNode = this.childNode.CreateNode(matches);
			// Rotation is skipped for a null result or when any accessor delegate is missing.
			if ((astNode != null) && 
					(this.leftPropGetter != null) && 
					(this.leftPropSetter != null) && 
					(this.rightPropGetter != null) && 
					(this.rightPropSetter != null))
				astNode = this.RotateTreeLeftIterative(astNode);
			return astNode;
		}

		
		public override string ToEbnfString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			// Only the wrapped node's form appears; property names and the condition are not
			// shown.
			stringBuilder.Append("leftassociativity(");
			stringBuilder.Append((this.childNode).ToEbnfString());
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}
	}
}
