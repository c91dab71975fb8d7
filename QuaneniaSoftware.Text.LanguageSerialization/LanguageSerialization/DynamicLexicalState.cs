namespace QuaneniaSoftware.Text.LanguageSerialization {

	using System.Collections.ObjectModel;
	using QuaneniaSoftware.Text.Utility;
	using QuaneniaSoftware.Text.Utility.Collections;

	/// <summary>
	/// Represents a lexical state of a <see cref="DynamicLexer"/>: its pattern groups, the child states it can enter,
	/// and the scopes by which a parent state enters it.
	/// </summary>
	public class DynamicLexicalState : IKeyedObject {

		/// <summary>
		/// Initializes a new instance of the <see cref="DynamicLexicalState"/> class.
		/// </summary>
		public DynamicLexicalState() {
			this.ChildLexicalStates = new BindableKeyedObservableCollection<DynamicLexicalStateRef>();
			this.LexicalPatternGroups = new ObservableCollection<DynamicLexicalPatternGroup>();
			this.LexicalScopes = new ObservableCollection<DynamicLexicalScope>();
		}

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region PUBLIC PROCEDURES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Gets the child states, which this state enters through their scopes.
		/// </summary>
		/// <value>The list of <see cref="DynamicLexicalStateRef"/> objects.</value>
		public BindableKeyedObservableCollection<DynamicLexicalStateRef> ChildLexicalStates { get; private set; }

		/// <summary>
		/// Returns a deep copy of the state.
		/// </summary>
		/// <returns>The copy.</returns>
		public object Clone() {
			DynamicLexicalState clone = new DynamicLexicalState() {
				Key = this.Key,
				Description = this.Description,
				DefaultCaseSensitivity = this.DefaultCaseSensitivity,
				DefaultClassificationTypeKey = this.DefaultClassificationTypeKey,
				DefaultTokenKey = this.DefaultTokenKey,
				Transition = (this.Transition != null) ? this.Transition.Clone() : null,
			};
			foreach (DynamicLexicalStateRef child in this.ChildLexicalStates)
				clone.ChildLexicalStates.Add(new DynamicLexicalStateRef() { Key = child.Key });
			foreach (DynamicLexicalScope scope in this.LexicalScopes)
				clone.LexicalScopes.Add(scope.Clone());
			foreach (DynamicLexicalPatternGroup group in this.LexicalPatternGroups)
				clone.LexicalPatternGroups.Add((DynamicLexicalPatternGroup)group.Clone());
			return clone;
		}

		/// <summary>
		/// Gets or sets the case sensitivity of the pattern groups that have none of their own.
		/// </summary>
		/// <value>A <see cref="CaseSensitivity"/> value.</value>
		public CaseSensitivity DefaultCaseSensitivity { get; set; }

		/// <summary>
		/// Gets or sets the key of the classification type of text no pattern group matches, and of groups that have none of their own.
		/// </summary>
		/// <value>The classification type key.</value>
		public string DefaultClassificationTypeKey { get; set; }

		/// <summary>
		/// Gets or sets the key of the tokens of text no pattern group matches, and of groups that have none of their own.
		/// </summary>
		/// <value>The token key.</value>
		public string DefaultTokenKey { get; set; }

		/// <summary>
		/// Gets or sets the description, used in the generated documentation.
		/// </summary>
		/// <value>The description.</value>
		public string Description { get; set; }

		/// <summary>
		/// Gets or sets the key that identifies the state.
		/// </summary>
		/// <value>The key.</value>
		public string Key { get; set; }

		/// <summary>
		/// Gets the pattern groups, tried in order.
		/// </summary>
		/// <value>The list of <see cref="DynamicLexicalPatternGroup"/> objects.</value>
		public ObservableCollection<DynamicLexicalPatternGroup> LexicalPatternGroups { get; private set; }

		/// <summary>
		/// Gets the scopes by which a parent state enters this state and leaves it.
		/// </summary>
		/// <value>The list of <see cref="DynamicLexicalScope"/> objects.</value>
		public ObservableCollection<DynamicLexicalScope> LexicalScopes { get; private set; }

		/// <summary>
		/// Returns the key.
		/// </summary>
		/// <returns>The key.</returns>
		public override string ToString() {
			return this.Key;
		}

		/// <summary>
		/// Gets or sets the transition into another language made when the state is entered.
		/// </summary>
		/// <value>The <see cref="LexicalStateTransition"/>.</value>
		public LexicalStateTransition Transition { get; set; }

		#endregion

	}

}
