using System;
using System.ComponentModel;
using QuaneniaSoftware.Text.Utility.Collections;
using System.Windows;
using Unity;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Services;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.Events;
using QuaneniaSoftware.Text.LanguageSerialization;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels {
	/// <summary>
	/// Base for view models that pair with one view of type T and follow the current language
	/// project.
	/// </summary>
	public abstract class ViewModelBase<T> : QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels.IViewModel, INotifyPropertyChanged {
		
		private LanguageProject languageProject;
		private PropertyChangedEventHandler propertyChanged;
		private IUnityContainer container;
		private T view;

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged {
			add { this.propertyChanged += value; }
			remove { this.propertyChanged -= value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ViewModelBase&lt;T&gt;"/> class.
		/// </summary>
		protected ViewModelBase(IUnityContainer container, T view) : base() {
			if (container == null) throw new ArgumentNullException("container");
			if (view == null) throw new ArgumentNullException("view");

			this.Container = container;
			this.View = view;

			FrameworkElement viewElement = view as FrameworkElement;
			if (viewElement != null) {
				// Only views that are FrameworkElement get this view model as their DataContext;
				// other view types are kept but not bound.
				viewElement.DataContext = this;
			}

			IEventAggregator eventAggregator = container.Resolve<IEventAggregator>();
			LanguageProjectChangedEvent languageProjectChangedEvent = eventAggregator.GetEvent<LanguageProjectChangedEvent>();
			// Passing false makes the subscription a weak reference, so this view model can still
			// be collected; the handler runs on the UI thread.
			languageProjectChangedEvent.Subscribe(p => this.RefreshLanguageProject(), ThreadOption.UIThread, false);
			// Loads the current project at once, since the event only reports later changes.
			this.RefreshLanguageProject();
		}

		private void RefreshLanguageProject() {
			AppSettings settings = this.Container.Resolve<AppSettings>();
			this.LanguageProject = settings.LanguageProject;
		}

		/// <summary>
		/// Gets the container used with this view model.
		/// </summary>
		public IUnityContainer Container {
			get { return this.container; }
			private set { this.container = value; }
		}

		/// <summary>
		/// Raises the <see cref="PropertyChanged"/> event.
		/// </summary>
		/// <param name="propertyName">The name of the changed property.</param>
		protected virtual void OnPropertyChanged(string propertyName) {
			if (this.propertyChanged != null)
				this.propertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public LanguageProject LanguageProject {
			get { return this.languageProject; }
			private set {
				// Reference equality: re-setting the same project raises no change notification.
				if (value == this.languageProject) return;
				this.languageProject = value;
				// Derived classes see the new project before PropertyChanged listeners are
				// notified.
				this.OnLanguageProjectChanged();
				this.OnPropertyChanged("LanguageProject");
			}
		}

		protected virtual void OnLanguageProjectChanged() { }

		/// <summary>
		/// Gets the region manager used with this view model.
		/// </summary>
		public IRegionManager RegionManager {
			// Resolved from the container on every access rather than cached.
			get { return this.Container.Resolve<IRegionManager>(); }
		}

		/// <summary>
		/// Gets the view associated with this view model.
		/// </summary>			
		public T View {
			get { return this.view; }
			private set { this.view = value; }
		}
	}
}
