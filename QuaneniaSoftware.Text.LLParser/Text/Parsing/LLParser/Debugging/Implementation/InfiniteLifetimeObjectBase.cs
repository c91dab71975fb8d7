namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging.Implementation
{
	/// <summary>
	/// Represents the base class for objects that are shared by the debugger.
	/// </summary>
	public abstract class InfiniteLifetimeObjectBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="InfiniteLifetimeObjectBase"/> class.
		/// </summary>
		protected InfiniteLifetimeObjectBase()
		{
		}
	}
}
