using QuaneniaSoftware.Text.Utility;
using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {

	/// <summary>
	/// Represents a Python project, which contains all of the active modules along with their front-ends.
	/// </summary>
	public class Project : IProject {

		private IActiveModuleCollection modules;
		private Resolution.Implementation.Resolver resolver;
		private SimpleObservableCollection<String> searchPaths;

		/// <summary>
		/// Guards the handler below so queued package cache updates are started one at a time.
		/// </summary>
		private Object mutex = new Object();

		/// <summary>
		/// Initializes a new instance of the <see cref="Project"/> class.
		/// </summary>
		/// <param name="version">The version.</param>
		public Project(PythonVersion version) {
			// Set fields
			this.Version = version;
		}

		/// <summary>
		/// Runs for every path added to SearchPaths; null entries are ignored, and nothing happens
		/// when no ambient repository is set.
		/// </summary>
		private void OnSearchPathItemAdded(Object sender, CollectionChangeEventArgs<String> e) {
			lock (this.mutex) {
				if (e.Item != null) {
					if (AmbientPackageRepositoryProvider.Repository != null)
						AmbientPackageRepositoryProvider.Repository.QueuePackageCacheUpdateAsync(this.Version, e.Item, true, true);
				}
			}
		}

		/// <summary>
		/// Gets the active modules.
		/// </summary>
		/// <value>The active modules.</value>
		public IActiveModuleCollection ActiveModules {
			get {
				// Created on first access without a lock, so two threads arriving together could
				// each build an instance.
				if (this.modules == null)
					this.modules = new ActiveModuleCollection(this);
				return this.modules;
			}
		}

		/// <summary>
		/// Gets an <see cref="QuaneniaSoftware.Text.Languages.Python.Resolution.IResolver"/> that may be used to resolve type references for the project.
		/// </summary>
		/// <value>An <see cref="QuaneniaSoftware.Text.Languages.Python.Resolution.IResolver"/> that may be used to resolve type references for the project.</value>
		public Resolution.IResolver Resolver {
			get {
				if (this.resolver == null)
					this.resolver = new Resolution.Implementation.Resolver(this);
				return this.resolver;
			}
		}

		/// <summary>
		/// Gets the search paths to consider.
		/// </summary>
		/// <value>The search paths to consider.</value>
		public IList<String> SearchPaths {
			get {
				if (this.searchPaths == null) {
					this.searchPaths = new SimpleObservableCollection<String>();
					// Always true just after construction; the handler is attached once, when the
					// list is first created.
					if (this.searchPaths != null)
						this.searchPaths.ItemAdded += OnSearchPathItemAdded;
				}
				return this.searchPaths;
			}
		}

		/// <summary>
		/// Gets the Python version.
		/// </summary>
		/// <value>The Python version.</value>
		public PythonVersion Version { get; private set; }

	}

}
