namespace QuaneniaSoftware.Text.Tagging {

	/// <summary>
	/// Provides the base class of a language service that creates taggers of one type.
	/// </summary>
	/// <typeparam name="TTagger">The type of the taggers that the provider creates.</typeparam>
	public abstract class TaggerProviderBase<TTagger> where TTagger : class {

		/// <summary>
		/// Initializes a new instance of the <see cref="TaggerProviderBase{TTagger}"/> class.
		/// </summary>
		protected TaggerProviderBase() {}
	}
}
