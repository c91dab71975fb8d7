// Stand-in for Prism 4's Microsoft.Practices.Prism.Modularity.IModuleCatalog, ModuleInfo and ModuleCatalog (no package source serves Prism 4).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Practices.Prism.Modularity {
	/// <summary>
	/// The modules of the application.
	/// </summary>
	public interface IModuleCatalog {

		/// <summary>Gets the modules.</summary>
		IEnumerable<ModuleInfo> Modules { get; }

		/// <summary>Adds a module.</summary>
		void AddModule(ModuleInfo moduleInfo);

		/// <summary>Gets the modules in an order where each comes after the modules it depends on.</summary>
		IEnumerable<ModuleInfo> CompleteListWithDependencies(IEnumerable<ModuleInfo> modules);

	}

	/// <summary>
	/// Describes a module: its name, type and the modules it depends on.
	/// </summary>
	public class ModuleInfo {

		/// <summary>Initializes a new instance.</summary>
		public ModuleInfo(string name, string type, params string[] dependsOn) {
			this.ModuleName = name;
			this.ModuleType = type;
			this.DependsOn = new List<string>(dependsOn ?? new string[0]);
		}

		/// <summary>Gets or sets the module's name.</summary>
		public string ModuleName { get; set; }

		/// <summary>Gets or sets the assembly-qualified name of the module's type.</summary>
		public string ModuleType { get; set; }

		/// <summary>Gets the names of the modules this one depends on.</summary>
		public IList<string> DependsOn { get; private set; }

	}

	/// <summary>
	/// A module catalog filled in code.
	/// </summary>
	public class ModuleCatalog : IModuleCatalog {

		private readonly List<ModuleInfo> modules = new List<ModuleInfo>();

		/// <summary>Gets the modules.</summary>
		public IEnumerable<ModuleInfo> Modules {
			get { return this.modules; }
		}

		/// <summary>Adds a module.</summary>
		public virtual void AddModule(ModuleInfo moduleInfo) {
			if (moduleInfo == null) throw new ArgumentNullException("moduleInfo");
			this.modules.Add(moduleInfo);
		}

		/// <summary>Adds a module of a type, named after the type.</summary>
		/// <returns>This catalog, to chain further calls.</returns>
		public ModuleCatalog AddModule(Type moduleType, params string[] dependsOn) {
			if (moduleType == null) throw new ArgumentNullException("moduleType");
			this.AddModule(new ModuleInfo(moduleType.Name, moduleType.AssemblyQualifiedName, dependsOn));
			return this;
		}

		/// <summary>Gets the modules in an order where each comes after the modules it depends on.</summary>
		public IEnumerable<ModuleInfo> CompleteListWithDependencies(IEnumerable<ModuleInfo> modules) {
			var result = new List<ModuleInfo>();
			var visiting = new HashSet<string>();
			foreach (ModuleInfo module in modules) this.Visit(module, result, visiting);
			return result;
		}

		private void Visit(ModuleInfo module, List<ModuleInfo> result, HashSet<string> visiting) {
			if (result.Contains(module)) return;
			if (!visiting.Add(module.ModuleName)) throw new InvalidOperationException(string.Format("The module '{0}' depends on itself.", module.ModuleName));
			foreach (string dependency in module.DependsOn) {
				ModuleInfo dependencyModule = this.modules.FirstOrDefault(m => m.ModuleName == dependency);
				if (dependencyModule == null) throw new InvalidOperationException(string.Format("The module '{0}' depends on the missing module '{1}'.", module.ModuleName, dependency));
				this.Visit(dependencyModule, result, visiting);
			}
			visiting.Remove(module.ModuleName);
			result.Add(module);
		}

	}
}
