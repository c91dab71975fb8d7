using System.Windows;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Prism.Regions;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.UnityExtensions;
using Unity;

namespace QuaneniaSoftware.Tools.LanguageDesigner {
	/// <summary>
	/// Represents the framework bootstrapper for initializing the Prism composite application.
	/// </summary>
	class Bootstrapper : UnityBootstrapper {

		/// <summary>
		/// Configure the Region Adapter Mappings
		/// </summary>
		protected override RegionAdapterMappings ConfigureRegionAdapterMappings() {
			// Keeping the base mappings and adding to them leaves the standard Prism adapters
			// working alongside the DockSite one.
			RegionAdapterMappings regionAdapterMappings = base.ConfigureRegionAdapterMappings();
			// DockSite hosts are not built-in Prism region targets, so without this mapping any
			// region declared on a DockSite would fail to resolve.
			regionAdapterMappings.RegisterMapping(typeof(DockSite), Container.Resolve<DockSiteRegionAdapter>());
			return regionAdapterMappings;
		}

		/// <summary>
		/// Configures the container.
		/// </summary>
		protected override void ConfigureContainer() {
			// Create the application settings
			var appSettings = new AppSettings();
			// One AppSettings instance is shared, so every module that resolves AppSettings sees
			// the same language project and recent project list.
			Container.RegisterInstance(typeof(AppSettings), appSettings);

			// AppSettings is registered before the base container setup so it already exists for
			// anything the base registrations resolve.
			base.ConfigureContainer();
		}

		/// <summary>
		/// Creates a <see cref="IModuleCatalog"/> that will be used in the <see cref="Bootstrapper.Run"/> method.
		/// </summary>
		/// <returns>The catalog listing all available modules.</returns>
		protected override IModuleCatalog CreateModuleCatalog() {
			// PrimaryModule is the only module, so every view and command handler is expected to
			// come from it.
			return new ModuleCatalog()
				.AddModule(typeof(PrimaryModule));
		}

		/// <summary>
		/// Creates the shell, or the root visual, of the application.
		/// </summary>
		/// <returns>The shell of the application.</returns>
		protected override DependencyObject CreateShell() {
			// The shell receives the container so it can resolve its own parts.
			Shell shell = new Shell(Container);
			// The shell is registered as a singleton so later code resolves this same window
			// instead of building a second one.
			Container.RegisterInstance(typeof(Shell), shell);
			// The shell is shown here, before modules initialize, so region views are added to a
			// window that is already visible.
			shell.Show();
			return shell;
		}

	}

}
