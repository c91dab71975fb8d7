using System;
using System.Linq;
using QuaneniaSoftware.Text.Languages.Python.Ast;
using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {
	/// <summary>
	/// Represents a collection of active <see cref="IModuleDefinition"/> instances.
	/// </summary>
	internal class ActiveModuleCollection : KeyedSynchronizedCollection<IModuleDefinition>, IActiveModuleCollection {
		private IProject project;
		/// <summary>
		/// -1 means no replacement is pending. OnItemAdding sets this and OnItemAdded consumes it,
		/// so the two hooks must stay paired for each add.
		/// </summary>
		private int duplicateIndex = -1;

		/// <summary>
		/// Initializes a new instance of the <see cref="ActiveModuleCollection"/> class.
		/// </summary>
		public ActiveModuleCollection(IProject project) {
			if (project == null) throw new ArgumentNullException("project");
			this.project = project;
		}

		/// <summary>
		/// Adds the <see cref="CompilationUnit"/> to this collection.
		/// </summary>
		/// <param name="sourceFileKey">The source file key.</param>
		/// <param name="compilationUnit">The <see cref="CompilationUnit"/> to add.</param>
		/// <returns>The newly added <see cref="IModuleDefinition"/>.</returns>
		public IModuleDefinition Add(string sourceFileKey, CompilationUnit compilationUnit) {
			if (String.IsNullOrEmpty(sourceFileKey)) throw new ArgumentNullException("sourceFileKey");
			if (compilationUnit == null) throw new ArgumentNullException("compilationUnit");

			if (this.project != null) {
				if (this.project.Resolver != null) {
					// Nothing is added unless the resolver returns a module.
					var moduleDefinition = this.project.Resolver.LoadAndResolveModule(sourceFileKey, compilationUnit, true);
					if (moduleDefinition != null) {
						// The add runs under SyncRoot, so the duplicate index recorded while
						// adding is still valid when it is consumed.
						lock (this.SyncRoot) {
							this.Add(moduleDefinition);
						}
						return moduleDefinition;
					}
				}
			}

			// Reached when there is no resolver or it resolved nothing; the collection is left
			// unchanged.
			return null;
		}

		/// <summary>
		/// <see cref="Collection{T}.OnItemAdded(Int32, T)"/>
		/// </summary>
		protected override void OnItemAdded(int index, IModuleDefinition value) {
			// Handle case that the item is a replacement for an existing item
			if (this.duplicateIndex != -1) {
				// The stored index is checked against Count before removal.
				if (this.duplicateIndex < this.Count)
					this.RemoveAt(this.duplicateIndex);
				// Reset so the next add does not remove an unrelated item.
				this.duplicateIndex = -1;
			}

			// Call base implementation
			base.OnItemAdded(index, value);
		}

		/// <summary>
		/// <see cref="Collection{T}.OnItemAdding(Int32, T)"/>
		/// </summary>
		protected override void OnItemAdding(int index, IModuleDefinition value) {
			if (value == null)
				throw new ArgumentNullException("value");

			// If an item is being added to the collection with the same key as an existing item, store the index of the current duplicate item so that it can be
			//  removed later once the replacement item is added (removing it now, before the new item is added, would temporarily remove the associated type it defines)
			this.duplicateIndex = this.IndexOf(value.Key);
			// An insert at or before the old item shifts it up by one. For example, with the old
			// item at 2 and an insert at 0, the old item ends up at 3.
			if ((this.duplicateIndex != -1) && (index <= this.duplicateIndex))
				this.duplicateIndex++;

			// Call base implementation
			base.OnItemAdding(index, value);
		}
	}
}
