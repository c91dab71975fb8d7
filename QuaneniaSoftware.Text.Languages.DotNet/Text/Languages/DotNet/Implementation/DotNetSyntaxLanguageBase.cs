using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {
	/// <summary>
	/// A base class for implementing .NET syntax languages.
	/// </summary>
	public abstract class DotNetSyntaxLanguageBase : SyntaxLanguage, ICodeDocumentLifecycleEventSink, ICodeDocumentPropertyChangeEventSink {

		/// <summary>
		/// Initializes a new instance of the <see cref="DotNetSyntaxLanguageBase"/> class.
		/// </summary>
		/// <param name="key">The key (language key) associated with the object.</param>
		/// <remarks>The language key must be unique across the repository it will be registered within.</remarks>
		protected DotNetSyntaxLanguageBase(string key) : base(key) {
			// Registers this instance as the lifecycle and property-change sink services. Document
			// attach and detach, file name and parse data changes are forwarded through those
			// interfaces to the virtual handlers below.
			this.RegisterService<ICodeDocumentLifecycleEventSink>(this);
			this.RegisterService<ICodeDocumentPropertyChangeEventSink>(this);
		}

		/// <summary>
		/// The explicit interface members only forward to protected virtual methods. Subclasses
		/// override those methods and must call the base to keep the project assembly in step.
		/// </summary>
		void ICodeDocumentLifecycleEventSink.NotifyDocumentAttached(ICodeDocument document) {
			this.OnDocumentAttached(document);
		}

		void ICodeDocumentLifecycleEventSink.NotifyDocumentDetached(ICodeDocument document) {
			this.OnDocumentDetached(document);
		}

		void ICodeDocumentPropertyChangeEventSink.NotifyFileNameChanged(ICodeDocument document, QuaneniaSoftware.Text.Utility.StringPropertyChangedEventArgs e) {
			this.OnDocumentFileNameChanged(document, e);
		}

		void ICodeDocumentPropertyChangeEventSink.NotifyParseDataChanged(ICodeDocument document, ParseDataPropertyChangedEventArgs e) {
			this.OnDocumentParseDataChanged(document, e);
		}

		/// <summary>
		/// Adds the specified source file to the project assembly, if available.
		/// </summary>
		/// <param name="sourceFileKey">The key for the source file.</param>
		/// <param name="compilationUnit">The <see cref="CompilationUnit"/> associated with the source file.</param>
		private void AddProjectAssemblySourceFile(string sourceFileKey, CompilationUnit compilationUnit) {
			// A null or empty key or a missing compilation unit adds nothing.
			if ((string.IsNullOrEmpty(sourceFileKey)) || (compilationUnit == null))
				return;

			// With no IProjectAssembly service registered, nothing is added.
			IProjectAssembly projectAssembly = this.GetService<IProjectAssembly>();
			if (projectAssembly != null)
				projectAssembly.SourceFiles.Add(sourceFileKey, compilationUnit);
		}
		
		/// <summary>
		/// Returns a key to be used for associating a source file with the <see cref="IProjectAssembly"/>.
		/// </summary>
		/// <param name="document">The <see cref="ICodeDocument"/> the key should be generated for.</param>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object")]
		private static string GetSourceFileKey(ICodeDocument document) {
			// The key is the file name when one is set, else the document's UniqueId as a string.
			// A null document gives a null key. Adds and removes must compute the key the same
			// way, or stale entries remain.
			return (document != null) ? (string.IsNullOrEmpty(document.FileName) ? document.UniqueId.ToString() : document.FileName) : null;
		}
		
		/// <summary>
		/// Removes the specified source file from the project assembly, if available.
		/// </summary>
		/// <param name="sourceFileKey">The key for the source file.</param>
		private void RemoveProjectAssemblySourceFile(string sourceFileKey) {
			// Removing with an empty key does nothing. An absent project assembly is ignored the
			// same way.
			if (string.IsNullOrEmpty(sourceFileKey))
				return;
			
			IProjectAssembly projectAssembly = this.GetService<IProjectAssembly>();
			if (projectAssembly != null)
				projectAssembly.SourceFiles.Remove(sourceFileKey);
		}
		
		/// <summary>
		/// Called when a document is attached to the language code project.
		/// </summary>
		/// <param name="document">The <see cref="ICodeDocument"/> reference to the document being attached.</param>
		protected virtual void OnDocumentAttached(ICodeDocument document) {
		}
		
		/// <summary>
		/// Called when a document is detached from the language code project.
		/// </summary>
		/// <param name="document">The <see cref="ICodeDocument"/> reference to the document being detached.</param>
		protected virtual void OnDocumentDetached(ICodeDocument document) {
			// Remove the source file from any associated project assembly
			string sourceFileKey = DotNetSyntaxLanguageBase.GetSourceFileKey(document);
			// Removal happens only when the current parse data holds a CompilationUnit. That
			// matches the only state in which the document's file was added.
			if ((document != null) && (!string.IsNullOrEmpty(sourceFileKey))) {
				// Get the parse data
				IDotNetParseData typeDoc = document.ParseData as IDotNetParseData;
				if (typeDoc != null) {
					
					// Get the CompilationUnit
					CompilationUnit compilationUnit = typeDoc.Ast as CompilationUnit;
					if (compilationUnit != null) {
						this.RemoveProjectAssemblySourceFile(sourceFileKey);
					}
				}
			}
		}
		
		/// <summary>
		/// Called when a document's <see cref="ICodeDocument.FileName"/> property has changed.
		/// </summary>
		/// <param name="document">The <see cref="ICodeDocument"/> whose FileName has changed.</param>
		/// <param name="e">A <see cref="QuaneniaSoftware.Text.Utility.StringPropertyChangedEventArgs"/> that contains the event data.</param>
		protected virtual void OnDocumentFileNameChanged(ICodeDocument document, QuaneniaSoftware.Text.Utility.StringPropertyChangedEventArgs e) {
			if ((document != null) && (e != null)) {
				IDotNetParseData typeDoc = document.ParseData as IDotNetParseData;
				if (typeDoc != null) {
					
					// Get the CompilationUnit
					CompilationUnit compilationUnit = typeDoc.Ast as CompilationUnit;
					if (compilationUnit != null) {
						// The old key is rebuilt from e.OldValue with the same UniqueId fallback
						// as GetSourceFileKey. This way the entry is removed under the key it was
						// added with, then re-added under the new one.
						string sourceFileKey = string.IsNullOrEmpty(e.OldValue) ? document.UniqueId.ToString() : e.OldValue;
						if (!string.IsNullOrEmpty(sourceFileKey))
							this.RemoveProjectAssemblySourceFile(sourceFileKey);
						sourceFileKey = string.IsNullOrEmpty(e.NewValue) ? document.UniqueId.ToString() : e.NewValue;
						if (!string.IsNullOrEmpty(sourceFileKey))
							this.AddProjectAssemblySourceFile(sourceFileKey, compilationUnit);
					}
				}
			}
		}
		
		/// <summary>
		/// Called when a document's <see cref="ICodeDocument.ParseData"/> property has changed.
		/// </summary>
		/// <param name="document">The <see cref="ICodeDocument"/> whose ParseData has changed.</param>
		/// <param name="e">A <see cref="ParseDataPropertyChangedEventArgs"/> that contains the event data.</param>
		protected virtual void OnDocumentParseDataChanged(ICodeDocument document, ParseDataPropertyChangedEventArgs e) {
			string sourceFileKey = DotNetSyntaxLanguageBase.GetSourceFileKey(document);
			// Old and new parse data share one key. Removing the old unit first leaves the key
			// free for the new unit. If the new parse data has no CompilationUnit, the document
			// simply drops out of the project assembly.
			if ((document != null) && (e != null) && (!string.IsNullOrEmpty(sourceFileKey))) {
				
				// Remove the existing source file
				IDotNetParseData oldTypeDoc = e.OldValue as IDotNetParseData;
				if (oldTypeDoc != null) {
						
					// Remove the CompilationUnit from any associated project assemblies
					CompilationUnit compilationUnit = oldTypeDoc.Ast as CompilationUnit;
					if (compilationUnit != null) {
						this.RemoveProjectAssemblySourceFile(sourceFileKey);
					}
				}
				
				// Update the existing source file
				IDotNetParseData typeDoc = e.NewValue as IDotNetParseData;
				if (typeDoc != null) {
					
					// Add the CompilationUnit to any associated project assemblies
					CompilationUnit compilationUnit = typeDoc.Ast as CompilationUnit;
					if (compilationUnit != null) {
						this.AddProjectAssemblySourceFile(sourceFileKey, compilationUnit);
					}
				}
			}
		}
	}

}
