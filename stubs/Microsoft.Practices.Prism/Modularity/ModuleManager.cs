// Stand-in for Prism 4's Microsoft.Practices.Prism.Modularity.IModuleManager and ModuleManager (no package source serves Prism 4).
using System;
using System.Linq;
using Unity;

namespace Microsoft.Practices.Prism.Modularity {
	/// <summary>
	/// Loads and initializes the modules of the catalog.
	/// </summary>
	public interface IModuleManager {

		/// <summary>Initializes every module of the catalog.</summary>
		void Run();

	}

	/// <summary>
	/// Creates each module of the catalog through the container (after the modules it depends on) and initializes it.
	/// </summary>
	public class ModuleManager : IModuleManager {

		private readonly IModuleCatalog moduleCatalog;
		private readonly IUnityContainer container;

		/// <summary>Initializes a new instance.</summary>
		public ModuleManager(IModuleCatalog moduleCatalog, IUnityContainer container) {
			this.moduleCatalog = moduleCatalog;
			this.container = container;
		}

		/// <summary>Initializes every module of the catalog.</summary>
		public void Run() {
			foreach (ModuleInfo moduleInfo in this.moduleCatalog.CompleteListWithDependencies(this.moduleCatalog.Modules).ToArray()) {
				Type moduleType = Type.GetType(moduleInfo.ModuleType, true);
				IModule module = (IModule)this.container.Resolve(moduleType);
				module.Initialize();
			}
		}

	}
}
