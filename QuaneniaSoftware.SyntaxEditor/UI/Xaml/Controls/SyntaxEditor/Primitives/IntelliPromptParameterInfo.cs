using QuaneniaSoftware.Compatibility;
using System;
using System.Runtime.InteropServices.WindowsRuntime;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives
{
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;

	/// <summary>
	/// Represents the user interface for an IntelliPrompt parameter info session.
	/// </summary>
	[TemplatePart(Name = ContentPresenterPartName, Type = typeof(ContentPresenter))]
	[TemplatePart(Name = SelectNextButtonPartName, Type = typeof(Button))]
	[TemplatePart(Name = SelectPreviousButtonPartName, Type = typeof(Button))]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Intelli")]
	public class IntelliPromptParameterInfo : Control
	{
		// The template part information
		private const string ContentPresenterPartName						= "PART_ContentPresenter";
		private const string SelectNextButtonPartName						= "PART_SelectNextButton";
		/// <summary>
		/// These names must match the x:Name values in the control template. A button under any
		/// other name is never found, so its clicks do nothing.
		/// </summary>
		private const string SelectPreviousButtonPartName					= "PART_SelectPreviousButton";

		/// <summary>
		/// Identifies the IsSelectionPanelVisible dependency property.
		/// </summary>
		public static readonly DependencyProperty IsSelectionPanelVisibleProperty = DependencyProperty.Register("IsSelectionPanelVisible", typeof(bool), typeof(IntelliPromptParameterInfo),
			new FrameworkPropertyMetadata(true));

		// Private members
		private ContentPresenter					contentPresenter;
		private Button								selectNextButton;
		private Button								selectPreviousButton;

		/// <summary>
		/// Called when the user clicks the select next button.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event data.</param>
		private void OnSelectNextButtonClick(object sender, RoutedEventArgs e)
		{
			// Without a session the click is ignored rather than failing.
			if (this.Session != null)
				this.Session.SelectNext();
		}

		/// <summary>
		/// Called when the user clicks the select previous button.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event data.</param>
		private void OnSelectPreviousButtonClick(object sender, RoutedEventArgs e)
		{
			// Same rule as the next button: with no session there is nothing to select.
			if (this.Session != null)
				this.Session.SelectPrevious();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IntelliPromptParameterInfo"/> class.
		/// </summary>
		/// <param name="session">The <see cref="IParameterInfoSession"/> the control shows.</param>
		public IntelliPromptParameterInfo(IParameterInfoSession session)
		{
			if (session == null)
				throw new System.ArgumentNullException("session");

			this.DefaultStyleKey = typeof(IntelliPromptParameterInfo);
			this.IsTabStop = false;
			this.Session = session;
			this.Session.SelectionChanged += this.OnSessionSelectionChanged;
			this.SizeChanged += this.OnSizeChanged;
		}

		/// <summary>
		/// Called when the session's selected signature changes, or its content is refreshed.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event data.</param>
		private void OnSessionSelectionChanged(object sender, EventArgs e)
		{
			// The shown content follows the selected signature
			if (this.contentPresenter != null)
				this.contentPresenter.Content = this.Session.Content;
		}

		/// <summary>
		/// Called when the size of the control changes.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event data.</param>
		private void OnSizeChanged(object sender, SizeChangedEventArgs e)
		{
			// The session owns placement, so it is asked again after every size change to keep the
			// popup positioned as its content grows or shrinks.
			this.Session.Reposition();
		}

		/// <summary>
		/// Gets or sets whether the selection panel is visible.
		/// </summary>
		/// <value>
		/// <c>true</c> if the selection panel is visible; otherwise, <c>false</c>.
		/// The default is <c>true</c>.
		/// </value>
		public bool IsSelectionPanelVisible
		{
			get { return (bool)this.GetValue(IsSelectionPanelVisibleProperty);  }
			set { this.SetValue(IsSelectionPanelVisibleProperty, value); }
		}

		/// <summary>
		/// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:Windows.UI.Xaml.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
		/// </summary>
		protected override void OnApplyTemplate()
		{
			// Old parts are unhooked before new ones are fetched because a template can be applied
			// more than once. Otherwise a replaced button would keep its handler, or a reused one
			// would fire twice.
			base.OnApplyTemplate();

			// Remove TemplatePart event handlers
			if (this.selectNextButton != null)
				this.selectNextButton.Click -= this.OnSelectNextButtonClick;

			// Get the select next button template part
			this.selectNextButton = this.GetTemplateChild(SelectNextButtonPartName) as Button;
			// A template may leave out either button. The null check lets the control work without
			// it.
			if (this.selectNextButton != null)
				this.selectNextButton.Click += this.OnSelectNextButtonClick;

			// Remove TemplatePart event handlers
			if (this.selectPreviousButton != null)
				this.selectPreviousButton.Click -= this.OnSelectPreviousButtonClick;

			// Get the select previous button template part
			this.selectPreviousButton = this.GetTemplateChild(SelectPreviousButtonPartName) as Button;
			if (this.selectPreviousButton != null)
				this.selectPreviousButton.Click += this.OnSelectPreviousButtonClick;

			// Get the content presenter template part, which shows the selected signature
			this.contentPresenter = this.GetTemplateChild(ContentPresenterPartName) as ContentPresenter;
			this.OnSessionSelectionChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Gets the <see cref="Session"/>.
		/// </summary>
		public IParameterInfoSession Session { get; private set; }
	}
}
