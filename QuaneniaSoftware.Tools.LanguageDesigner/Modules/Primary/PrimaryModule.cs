/*
 * Sets up the designer's primary module when Prism loads it. It registers thirteen view models as
 * container-wide singletons and places the ribbon, dock site and status bar views into the shell's
 * named regions. It then docks the properties and error list tool windows into the dock site,
 * registers the .NET classification types, and last registers one dialog manager service.
 * Initialize is the only entry point and just runs RegisterViewsAndServices. Each view model has a
 * container-controlled lifetime, so the instances resolved here for docking are the same ones the
 * region delegates later give to the shell.
 */
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Services.Implementation;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Services;
using Unity;
using Unity.Lifetime;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Themes;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.PropertyGrid;
using QuaneniaSoftware.Windows.Controls;
using System.Windows;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Windows.Controls.SyntaxEditor;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary {
	/// <summary>
	/// Prism module whose setup work all happens in Initialize; the constructor only stores the
	/// container.
	/// </summary>
	public class PrimaryModule : IModule {
		// Fields
		private readonly IUnityContainer container;

		/// <summary>
		/// The container is supplied by Unity when Prism creates the module, and it is shared by
		/// every registration and resolution below.
		/// </summary>
		public PrimaryModule(IUnityContainer container) {
			this.container = container;
		}

		/// <summary>
		/// View models must be registered before the region delegates or the docking code resolve
		/// them, or each Resolve call would create a fresh, unshared instance.
		/// </summary>
		private void RegisterViewsAndServices() {
			this.container.RegisterType<AstNodeConfigurationViewModel>(new ContainerControlledLifetimeManager());
			this.container.RegisterType<ClassificationTypeConfigurationViewModel>(new ContainerControlledLifetimeManager());
			this.container.RegisterType<CodeGenerationConfigurationViewModel>(new ContainerControlledLifetimeManager());
			this.container.RegisterType<DockSiteViewModel>(new ContainerControlledLifetimeManager());
			this.container.RegisterType<ErrorListViewModel>(new ContainerControlledLifetimeManager());
			this.container.RegisterType<HelpViewModel>(new ContainerControlledLifetimeManager());
			this.container.RegisterType<LanguageGeneralViewModel>(new ContainerControlledLifetimeManager());
			this.container.RegisterType<LexerConfigurationViewModel>(new ContainerControlledLifetimeManager());
			this.container.RegisterType<LiveTestViewModel>(new ContainerControlledLifetimeManager());
			this.container.RegisterType<LLParserDebuggerViewModel>(new ContainerControlledLifetimeManager());
			this.container.RegisterType<PropertiesViewModel>(new ContainerControlledLifetimeManager());
			this.container.RegisterType<RibbonViewModel>(new ContainerControlledLifetimeManager());
			this.container.RegisterType<StatusBarViewModel>(new ContainerControlledLifetimeManager());

			// RegisterViewWithRegion takes factory delegates, so the ribbon, dock site and status
			// bar views are not built here but when Prism fills each named region.
			var regionManager = this.container.Resolve<IRegionManager>();
			regionManager.RegisterViewWithRegion("ShellRibbon", () => this.container.Resolve<RibbonViewModel>().View);
			regionManager.RegisterViewWithRegion("ShellWorkspace", () => this.container.Resolve<DockSiteViewModel>().View);
			regionManager.RegisterViewWithRegion("StatusBar", () => this.container.Resolve<StatusBarViewModel>().View);

			// Because DockSiteViewModel is a singleton, this is the same dock site whose View the
			// ShellWorkspace region receives, so the tool windows docked below appear in the
			// shell.
			var dockSite = this.container.Resolve<DockSiteViewModel>();
			var propertiesView = this.container.Resolve<PropertiesViewModel>();
			var errorListView = this.container.Resolve<ErrorListViewModel>();

			propertiesView.Dock(dockSite.View, Direction.Top);
			errorListView.Dock(dockSite.View, Direction.Bottom);
			// The error list starts collapsed to an auto-hide tab at the bottom edge, while the
			// properties window stays open at the top.
			errorListView.AutoHide();
			
            var dotNetClassificationTypeProvider = new DotNetClassificationTypeProvider();
            dotNetClassificationTypeProvider.RegisterAll();

			// The dialog manager is registered after the view models above were resolved, so those
			// instances were constructed before this service existed in the container.
			this.container.RegisterInstance<IDialogManagerService>(new DialogManagerService(), new ContainerControlledLifetimeManager());
		}

		#region IModule Members
		/// <summary>
		/// Prism calls this when the module loads; all registration and layout work is delegated to
		/// RegisterViewsAndServices.
		/// </summary>
		public void Initialize() {
			this.RegisterViewsAndServices();
		}
		#endregion
	}
}
