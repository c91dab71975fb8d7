using Generic = System.Collections.Generic;
namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation
{
	/// <summary>
	/// An abstract base class for parent tree construction nodes that have children.
	/// </summary>
	public abstract class ParentTreeConstructionNodeBase : TreeConstructionNodeBase
	{
		/// <summary>
		/// Holds the array passed in as is; null entries and a null array are not filtered out.
		/// </summary>
		private Generic::IEnumerable<ITreeConstructionNode> children;
		

		/// <summary>
		/// Creates a new instance of the <b>ParentTreeConstructionNodeBase</b> class.
		/// </summary>
		/// <param name="children">An array of child construction nodes.</param>
		protected ParentTreeConstructionNodeBase(params ITreeConstructionNode[] children)
		{
			this.children = children;
		}
		

		/// <summary>
		/// Returns an enumeration of the construction node's child nodes.
		/// </summary>
		/// <value>An enumeration of the construction node's child nodes.</value>
		public override Generic::IEnumerable<ITreeConstructionNode> Children
		{
			get
			{
				return this.children;
			}
		}
	}
}
