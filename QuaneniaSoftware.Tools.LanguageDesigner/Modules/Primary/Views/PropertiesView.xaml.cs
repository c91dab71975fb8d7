/*
 * Hosts a property grid in a dockable tool window for editing lexer definition objects. The grid's
 * "show property dialog" command is routed to a handler that picks an action by the property's
 * display name. Depending on the property, it opens a file reference or pattern editor dialog, or
 * replaces a child object with a new empty one after an optional Yes/No prompt. A nested template
 * selector looks up value editors in resources by a key built from the target type and property
 * name. The Patterns action depends on TargetDataContext, which must be set from outside.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Dialogs;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.PropertyGrid;
using QuaneniaSoftware.Windows.Controls.PropertyGrid.Primitives;
using System.ComponentModel;
using QuaneniaSoftware.Text.LanguageSerialization;
using QuaneniaSoftware.Windows.Media;
using Unity;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views {
	/// <summary>
	/// Provides a tool window that displays properties.
	/// </summary>
	public partial class PropertiesView : ToolWindow {
		// Fields
		public static readonly DependencyProperty SelectedObjectsProperty = DependencyProperty.Register("SelectedObjects", typeof(Object), typeof(PropertiesView), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

		/// <summary>
		/// Initializes a new instance of the <see cref="PropertiesView"/> class.
		/// </summary>
		/// <param name="dockSite">
		/// The <see cref="DockSite"/> that will host this <see cref="ToolWindow"/>.
		/// </param>
		public PropertiesView(DockSite dockSite)
			: base(dockSite) {
			// InitializeComponent creates propGrid from the XAML, so it must run before the grid
			// is configured on the next lines.
			this.InitializeComponent();

			// Replaces the grid's value template selector so properties can get custom editors
			// found by resource key before the default choice is used.
			this.propGrid.ValueTemplateSelector = new CustomValueTemplateSelector(this.propGrid);
			// The grid raises this routed command when a property's dialog button is pressed, and
			// the binding routes it to the handler below.
			this.CommandBindings.Add(new CommandBinding(PropertyGrid.ShowPropertyDialogCommand, this.OnShowPropertyDialogExecute));
		}

		#region OnPropertyGridShowPropertyDialogExecute
		/// <summary>
		/// Dispatches on the edited property's display name; names not listed, or a context whose
		/// Instance is not the expected type, do nothing.
		/// </summary>
		private void OnShowPropertyDialogExecute(object sender, ExecutedRoutedEventArgs e) {
			// The command parameter describes the property being edited; any other parameter type
			// is ignored.
			ITypeDescriptorContext context = e.Parameter as ITypeDescriptorContext;
			if (context != null) {
				switch (context.PropertyDescriptor.DisplayName) {
					case "ChildLanguage":
						LexicalStateTransition lexicalTransitionChildLanguage = context.Instance as LexicalStateTransition;
						if (lexicalTransitionChildLanguage != null) {
							// The file reference dialog is owned by the Shell resolved from the
							// view model's container, and the new reference is written back only
							// when the dialog returns true, so Cancel leaves the property
							// unchanged.
							var fileRefWin = new FileRefWindow(lexicalTransitionChildLanguage.ChildLanguage) {Owner = ViewModel.Container.Resolve<Shell>()};
							if (fileRefWin.ShowDialog() == true)
								lexicalTransitionChildLanguage.ChildLanguage = fileRefWin.FileRef;
						}
						break;

					case "ChildLexicalScope":
						LexicalStateTransition lexicalTransitionChildLexicalScope = context.Instance as LexicalStateTransition;
						if (lexicalTransitionChildLexicalScope != null) {
							// This prompt appears even when no child scope exists yet. Answering
							// Yes replaces any existing scope with one that already has an empty
							// end pattern group.
							if (MessageBox.Show("Would you like to create a new child lexical scope?  Child lexical scopes are only used in transitions that occur within a lexical scope, not transitions directly in a lexical state.", "Lexical State Transition", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
								lexicalTransitionChildLexicalScope.ChildLexicalScope = new DynamicLexicalScope() {EndLexicalPatternGroup = new DynamicLexicalPatternGroup()};
						}
						break;

					case "EndLexicalPatternGroup":
						DynamicLexicalScope lexicalScopeEnd = context.Instance as DynamicLexicalScope;
						if (lexicalScopeEnd != null) {
							// A prompt is shown only when a group already exists, and No keeps it.
							// When the property is null a new empty group is created without
							// asking.
							if (lexicalScopeEnd.EndLexicalPatternGroup != null)
								if (MessageBox.Show("Would you like to create a new end lexical pattern group?", "Lexical Scope", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
									return;

							lexicalScopeEnd.EndLexicalPatternGroup = new DynamicLexicalPatternGroup();
						}
						break;

					case "Patterns":
						// The pattern editor needs the owning lexical state, which comes from
						// TargetDataContext and not from the grid context; if that is not a
						// DynamicLexicalState, no dialog opens.
						var targetState = TargetDataContext as DynamicLexicalState;
						if (targetState != null) {
							var patternGroup = context.Instance as DynamicLexicalPatternGroup;
							if (patternGroup != null) {
								var win = new DynamicLexicalPatternWindow(targetState, patternGroup) {Owner = ViewModel.Container.Resolve<Shell>()};
								// The dialog result is ignored here; the window receives the state
								// and pattern group objects directly.
								win.ShowDialog();
							}
						}
						break;

					case "StartLexicalPatternGroup":
						DynamicLexicalScope lexicalScopeStart = context.Instance as DynamicLexicalScope;
						if (lexicalScopeStart != null) {
							if (lexicalScopeStart.StartLexicalPatternGroup != null)
								if (MessageBox.Show("Would you like to create a new start lexical pattern group?", "Lexical Scope", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
									return;

							lexicalScopeStart.StartLexicalPatternGroup = new DynamicLexicalPatternGroup();
						}
						break;

					case "Transition":
						DynamicLexicalState lexicalState = context.Instance as DynamicLexicalState;
						if (lexicalState != null) {
							if (lexicalState.Transition != null)
								if (MessageBox.Show("Would you like to create a new lexical state transition?", "Lexical State Transition", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
									return;

							// A transition on a lexical state is created empty.
							lexicalState.Transition = new LexicalStateTransition();
						}
						else {
							DynamicLexicalScope lexicalScope = context.Instance as DynamicLexicalScope;
							if (lexicalScope != null) {
								if (lexicalScope.Transition != null)
									if (MessageBox.Show("Would you like to create a new lexical state transition?", "Lexical State Transition", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
										return;

								// A transition on a lexical scope is created with a child scope
								// and empty end pattern group, unlike the state case above.
								lexicalScope.Transition = new LexicalStateTransition { ChildLexicalScope = new DynamicLexicalScope { EndLexicalPatternGroup = new DynamicLexicalPatternGroup() } };
							}
						}
						break;
				}
			}
		}
		#endregion

		#region SelectedObjects (DependencyProperty)
		/// <summary>
		/// Gets or sets the selected objects.
		/// </summary>
		/// <value>An <see cref="Object"/>.</value>
		public Object SelectedObjects {
			get {
				return this.GetValue(PropertiesView.SelectedObjectsProperty);
			}
			set {
				this.SetValue(PropertiesView.SelectedObjectsProperty, value);
			}
		}
		#endregion

		/// <summary>
		/// Plain property with no change notification; only the Patterns action reads it, so it
		/// must be set before that dialog can open.
		/// </summary>
		public object TargetDataContext { get; set; }

		#region ViewModel
		/// <summary>
		/// Gets the <see cref="PropertiesViewModel"/>.
		/// </summary>
		/// <value>The <see cref="PropertiesViewModel"/> for this window.</value>
		public PropertiesViewModel ViewModel {
			get {
				// Returns null when the DataContext is not a PropertiesViewModel.
				return this.DataContext as PropertiesViewModel;
			}
		}
		#endregion

		#region CustomValueTemplateSelector
		/// <summary>
		/// Chooses a value template by resource key, for example a target of type
		/// DynamicLexicalState with value name "Transition" gives
		/// "DynamicLexicalStateTransitionTemplateKey".
		/// </summary>
		private class CustomValueTemplateSelector:ValueTemplateSelector {
			// Fields
			private FrameworkElement parent;

			/// <summary>
			/// Initializes a new instance of the <see cref="CustomValueTemplateSelector"/> class.
			/// </summary>
			/// <param name="propertyGrid">The <see cref="PropertyGrid"/> scope of this <see cref="ValueTemplateSelector"/> instance.</param>
			public CustomValueTemplateSelector(PropertyGrid propertyGrid)
				: base(propertyGrid) {
				this.parent = propertyGrid;
			}

			/// <summary>
			/// When overridden in a derived class, returns a <see cref="DataTemplate"/> based on custom logic.
			/// </summary>
			/// <param name="item">The data object for which to select the template.</param>
			/// <param name="container">The data-bound object.</param>
			/// <returns>Returns a <see cref="DataTemplate"/> or null</returns>
			public override DataTemplate SelectTemplate(object item, DependencyObject container) {
				if (this.parent != null) {
					// Walks up from the templated container to the nearest element that exposes
					// the property's target object and value name.
					var pda = VisualTreeHelperExtended.GetCurrentOrAncestor(container, typeof(IPropertyDataAccessor)) as IPropertyDataAccessor;
					if ((pda != null) && (pda.Target != null) && (!String.IsNullOrEmpty(pda.ValueName))) {
						Type type = pda.Target.GetType();
						// With several objects selected the target is an array, so the type of the
						// first non-null element names the key; if every element is null, the
						// array type's own Name is used.
						if (type.IsArray) {
							Array valueArray = pda.Target as Array;
							foreach (var value in valueArray) {
								if (value != null) {
									type = value.GetType();
									break;
								}
							}
						}

						string key = String.Format("{0}{1}TemplateKey", type.Name, pda.ValueName);
						// TryFindResource searches upward from the grid and returns null on a
						// miss, so a missing key falls through to the default selection.
						var foundTemplate = this.parent.TryFindResource(key) as DataTemplate;
						if (foundTemplate != null)
							return foundTemplate;
					}
				}

				return base.SelectTemplate(item, container);
			}
		}
		#endregion
	}
}
