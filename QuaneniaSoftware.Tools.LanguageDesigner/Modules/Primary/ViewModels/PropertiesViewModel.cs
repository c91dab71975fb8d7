using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using Microsoft.Practices.Prism.Events;
using Unity;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.PropertyGrid;
using QuaneniaSoftware.Text.LanguageSerialization;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels {
	/// <summary>Provides a ViewModel for the PropertiesView.</summary>
	public class PropertiesViewModel: DockingWindowViewModelBase<PropertiesView> {

		private ISelectionContextProvider selectionContextProvider;

		/// <summary>Initializes a new instance of the PropertiesViewModel class.</summary>
		/// <param name="container">An <see cref="IUnityContainer" /> instance.</param>
		/// <param name="dockSiteViewModel">An <see cref="DockSiteViewModel" /> instance.</param>
		/// <param name="eventAggregator">An <see cref="IEventAggregator" /> instance.</param>
		public PropertiesViewModel(IUnityContainer container, DockSiteViewModel dockSiteViewModel, IEventAggregator eventAggregator) : base(container, new PropertiesView(dockSiteViewModel.View)) {

			// Subscribe to events
			eventAggregator.GetEvent<SelectionContextProviderChangedEvent>().Subscribe(
				p => this.SelectionContextProvider = p,
				ThreadOption.UIThread
			);
			eventAggregator.GetEvent<ActivateSelectionContextPresenter>().Subscribe(
				p => this.View.Activate(p.TakeFocus),
				ThreadOption.UIThread
			);

		}

		private void OnSelectionContextProviderSelectedObjectsChanged(object sender, System.EventArgs e) {
			this.SelectedObjects = this.SelectionContextProvider.SelectedObjects;
		}

		private ISelectionContextProvider SelectionContextProvider {
			get { return this.selectionContextProvider; }
			set {
				// Re-assigning the same provider is ignored so its handler is never attached
				// twice.
				if (value == this.selectionContextProvider) return;

				// Unsubscribe old context provider
				if (null != this.selectionContextProvider) this.selectionContextProvider.SelectedObjectsChanged -= this.OnSelectionContextProviderSelectedObjectsChanged;

				// Subscribe new context provider
				this.selectionContextProvider = value;
				if (null != this.selectionContextProvider) this.selectionContextProvider.SelectedObjectsChanged += this.OnSelectionContextProviderSelectedObjectsChanged;

				// Cascade selection changes
				if (null != this.selectionContextProvider) this.SelectedObjects = this.selectionContextProvider.SelectedObjects;
				else this.SelectedObjects = null;
			}
		}

		/// <summary>Gets the ast node class types.</summary>
		/// <value>An enumerable of strings.</value>
		public IEnumerable<string> AstNodeClassTypes {
			get {
				List<string> types = new List<string>();
				if (this.LanguageProject != null) {
					foreach (var astNode in this.LanguageProject.AstNodes) {
						// Null nodes and nodes with an empty key are skipped; duplicate keys are
						// kept as they are.
						if ((astNode != null) && (!(string.IsNullOrEmpty(astNode.Key)))) types.Add(astNode.Key);
					}
					// Sorted case-insensitively in the current culture, so "block" and "Block"
					// sort next to each other.
					types.Sort(StringComparer.CurrentCultureIgnoreCase);
				}
				return types;
			}
		}

		/// <summary>Gets the ast node types.</summary>
		/// <value>An enumerable of strings.</value>
		public IEnumerable<string> AstNodeTypes {
			get {
				List<string> types = new List<string>();
				if (this.LanguageProject != null) {
					foreach (var astNode in this.LanguageProject.AstNodes) {
						if ((astNode != null) && (!(string.IsNullOrEmpty(astNode.Key)))) types.Add(astNode.Key);
					}
					types.Sort(StringComparer.CurrentCultureIgnoreCase);
				}

				// Add IAstNode
				types.Insert(0, "IAstNode");

				return types;
			}
		}

		/// <summary>Binds the dataContext to the view.</summary>
		/// <param name="dataContext">A data context instance or null to clear the current binding.</param>
		/// <param name="binding">A <see cref="Binding"/> instance or null to clear the current binding.</param>
		public void Bind(object dataContext, Binding binding) {
			// A null binding clears both the data context and the binding, whatever dataContext
			// holds.
			if (binding != null) {
				View.TargetDataContext = dataContext;
				View.SetBinding(PropertiesView.SelectedObjectsProperty, binding);
			}
			else {
				View.TargetDataContext = null;
				BindingOperations.ClearBinding(View, PropertiesView.SelectedObjectsProperty);
			}
		}

		/// <summary>Gets the classification type keys.</summary>
		/// <value>An enumerable of strings.</value>
		public IEnumerable<string> ClassificationTypeKeys {
			get {
				List<string> types = new List<string>();
				if (this.LanguageProject != null) {
					foreach (var classificationType in this.LanguageProject.ClassificationTypes) {
						if ((classificationType != null) && (!(string.IsNullOrEmpty(classificationType.Key)))) types.Add(classificationType.Key);
					}
					types.Sort(StringComparer.CurrentCultureIgnoreCase);
				}
				return types;
			}
		}

		/// <summary>Notifies when the LanguageProject value has changed.</summary>
		protected override void OnLanguageProjectChanged() {
			// Changing project drops the selection provider, which also empties the property
			// panel.
			this.SelectionContextProvider = null;
		}

		/// <summary>Notifies when the SelectedObjects value has changed.</summary>
		protected override void OnSelectedObjectsChanged() {
			// Any earlier binding is cleared first so it cannot overwrite the selection assigned
			// right after it.
			this.Bind(null, null);
			this.View.SelectedObjects = this.SelectedObjects;
			base.OnSelectedObjectsChanged();
		}

		/// <summary>Gets the simple types.</summary>
		/// <value>An enumerable of strings.</value>
		public IEnumerable<string> SimpleTypes {
			get {
				yield return "Boolean";
				yield return "Int32";
				yield return "String";
			}
		}

		/// <summary>Gets the ViewName value.</summary>
		/// <value>A <see cref="String"/> value.</value>
		protected override string ViewName {
			get { return "Properties"; }
		}
	}
}
