// Stand-in for Prism 4's Microsoft.Practices.Prism.UnityExtensions.UnityBootstrapper (no package source serves Prism 4).
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Unity;
using Unity.Lifetime;

namespace Microsoft.Practices.Prism.UnityExtensions {
	/// <summary>
	/// Starts a composite application: module catalog, container, region adapters, shell and modules, in that order.
	/// </summary>
	public abstract class UnityBootstrapper {

		/// <summary>
		/// Gets the container.
		/// </summary>
		public IUnityContainer Container { get; protected set; }

		/// <summary>
		/// Gets the module catalog.
		/// </summary>
		protected IModuleCatalog ModuleCatalog { get; set; }

		/// <summary>
		/// Gets the shell.
		/// </summary>
		protected DependencyObject Shell { get; set; }

		/// <summary>
		/// Runs the bootstrapper.
		/// </summary>
		public void Run() {
			this.ModuleCatalog = this.CreateModuleCatalog();
			this.ConfigureModuleCatalog();

			this.Container = this.CreateContainer();
			this.ConfigureContainer();

			this.ConfigureRegionAdapterMappings();

			this.Shell = this.CreateShell();
			if (this.Shell != null) {
				// The shell holds the region manager, so the controls in it that name a region get theirs
				RegionManager.SetRegionManager(this.Shell, this.Container.Resolve<IRegionManager>());
				RegionManager.UpdateRegions();
				this.InitializeShell();
			}

			this.InitializeModules();
		}

		/// <summary>
		/// Creates the module catalog.
		/// </summary>
		protected virtual IModuleCatalog CreateModuleCatalog() {
			return new ModuleCatalog();
		}

		/// <summary>
		/// Configures the module catalog.
		/// </summary>
		protected virtual void ConfigureModuleCatalog() {}

		/// <summary>
		/// Creates the container.
		/// </summary>
		protected virtual IUnityContainer CreateContainer() {
			return new UnityContainer();
		}

		/// <summary>
		/// Registers the framework's services with the container.
		/// </summary>
		protected virtual void ConfigureContainer() {
			this.Container.RegisterInstance<IModuleCatalog>(this.ModuleCatalog);
			this.Container.RegisterType<IModuleManager, ModuleManager>(new ContainerControlledLifetimeManager());
			this.Container.RegisterType<RegionAdapterMappings>(new ContainerControlledLifetimeManager());
			this.Container.RegisterType<IRegionManager, RegionManager>(new ContainerControlledLifetimeManager());
			this.Container.RegisterType<IEventAggregator, EventAggregator>(new ContainerControlledLifetimeManager());
		}

		/// <summary>
		/// Maps the standard controls to their region adapters.
		/// </summary>
		protected virtual RegionAdapterMappings ConfigureRegionAdapterMappings() {
			RegionAdapterMappings regionAdapterMappings = this.Container.Resolve<RegionAdapterMappings>();
			regionAdapterMappings.RegisterMapping(typeof(ContentControl), this.Container.Resolve<ContentControlRegionAdapter>());
			regionAdapterMappings.RegisterMapping(typeof(ItemsControl), this.Container.Resolve<ItemsControlRegionAdapter>());
			return regionAdapterMappings;
		}

		/// <summary>
		/// Creates the shell.
		/// </summary>
		protected abstract DependencyObject CreateShell();

		/// <summary>
		/// Initializes the shell once it holds the region manager.
		/// </summary>
		protected virtual void InitializeShell() {}

		/// <summary>
		/// Initializes the modules of the catalog.
		/// </summary>
		protected virtual void InitializeModules() {
			this.Container.Resolve<IModuleManager>().Run();
		}

	}
}
