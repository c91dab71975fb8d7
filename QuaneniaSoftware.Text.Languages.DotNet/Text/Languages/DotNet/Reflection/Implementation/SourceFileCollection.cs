using System;
using System.Threading.Tasks;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Utility;
using Windows.Storage;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation
{
	/// <summary>
	/// Represents a mutable collection of source files.
	/// </summary>
	internal class SourceFileCollection : KeyedSynchronizedCollection<ISourceFile>, IParseTarget, ISourceFileCollection
	{
		private bool isCaseSensitive = false;
		private IProjectAssembly projectAssembly = null;
		private int duplicateIndex = -1;
		private Guid uniqueId = Guid.NewGuid();

		/// <summary>
		/// Initializes a new instance of the <see cref="SourceFileCollection"/> class.
		/// </summary>
		/// <param name="projectAssembly">An <see cref="IProjectAssembly"/> that is the source of the collection.</param>
		/// <param name="isCaseSensitive">True if type lookups are case sensitive; otherwise, false.</param>
		public SourceFileCollection(IProjectAssembly projectAssembly, bool isCaseSensitive)
		{
			if (projectAssembly == null)
				throw new ArgumentNullException("projectAssembly");
			this.projectAssembly = projectAssembly;
			this.isCaseSensitive = isCaseSensitive;
		}

		/// <summary>
		/// Occurs when a parse has completed.
		/// </summary>
		/// <param name="request">The <see cref="IParseRequest"/> that completed.</param>
		/// <param name="result">The <see cref="IParseData"/> that is the result of the parse.</param>
		void IParseTarget.NotifyParseComplete(IParseRequest request, IParseData result)
		{
			// Requests without a source key are ignored, since the key is needed to store the
			// result.
			if ((request != null) && (!string.IsNullOrEmpty(request.SourceKey)))
			{
				var dotNetParseData = result as IDotNetParseData;
				if (dotNetParseData != null)
				{
					QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.CompilationUnit compilationUnit = dotNetParseData.Ast as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.CompilationUnit;
					if (compilationUnit == null)
						return;
					// Adding with an existing key replaces the earlier source file for that key.
					this.Add(request.SourceKey, compilationUnit);
				}
			}
		}

		/// <summary>
		/// Gets a unique identifier for the target.
		/// </summary>
		/// <value>
		/// A unique identifier for the target.
		/// </value>
		Guid IParseTarget.UniqueId
		{
			get
			{
				return this.uniqueId;
			}
		}

		/// <summary>
		/// Adds a new source file that is based on the specified compilation unit.
		/// </summary>
		/// <param name="sourceFileKey">The key representing the source file.</param>
		/// <param name="compilationUnit">A <see cref="QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.CompilationUnit"/>.</param>
		/// <returns>The new <see cref="ISourceFile"/>.</returns>
		public ISourceFile Add(string sourceFileKey, QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.CompilationUnit compilationUnit)
		{
			if (string.IsNullOrEmpty(sourceFileKey))
				throw new ArgumentNullException("sourceFileKey");
			if (compilationUnit == null)
				throw new ArgumentNullException("compilationUnit");

			// Types are loaded outside the lock so that only the insert itself holds SyncRoot.
			SourceFileLoader sourceFileLoader = new SourceFileLoader(this.projectAssembly.GetAssemblyName(), this.isCaseSensitive);
			var typeDefs = sourceFileLoader.LoadAllTypes(compilationUnit);
			ISourceFile sourceFile = new SourceFile(sourceFileKey, typeDefs);

			lock (this.SyncRoot)
			{
				this.Add(sourceFile);
			}

			return sourceFile;
		}

		/// <summary>
		/// Called when item has been added to the collection.
		/// </summary>
		/// <param name="index">The index of the item.</param>
		/// <param name="value">The item value that was added.</param>
		protected override void OnItemAdded(int index, ISourceFile value)
		{
			// If there is a queued up item to remove
			if (this.duplicateIndex != -1)
			{
				// Remove the duplicate item
				if (this.duplicateIndex < this.Count)
					this.RemoveAt(this.duplicateIndex);
				// The index is reset even when it is out of range, so a stale value never removes
				// an item on a later add.
				this.duplicateIndex = -1;
			}

			// Call base
			base.OnItemAdded(index, value);
		}

		/// <summary>
		/// Called just before an item is added to the collection.
		/// </summary>
		/// <param name="index">The index of the item.</param>
		/// <param name="value">The item value that is about to be added.</param>
		protected override void OnItemAdding(int index, ISourceFile value)
		{
			// Validate
			if (value == null)
				throw new ArgumentNullException("value");

			// Check for duplicate
			this.duplicateIndex = this.IndexOf(value.Key);
			// The new item is inserted at or before the old entry, which shifts the old one up a
			// slot, so its index is moved along with it.
			if ((this.duplicateIndex != -1) && (index <= this.duplicateIndex))
				this.duplicateIndex++;

			// Call base
			base.OnItemAdding(index, value);
		}

		/// <summary>
		/// Removes the source file with a key.
		/// </summary>
		/// <param name="sourceFileKey">The key of the source file.</param>
		/// <returns><c>true</c> if a source file was removed; otherwise, <c>false</c>.</returns>
		public bool Remove(string sourceFileKey)
		{
			lock (this.SyncRoot)
			{
				int index = this.IndexOf(sourceFileKey);
				if (index == -1)
					return false;
				this.RemoveAt(index);
				return true;
			}
		}

		/// <summary>
		/// Queues parsing of the specified source text.
		/// </summary>
		/// <param name="language">An <see cref="ISyntaxLanguage"/>.</param>
		/// <param name="sourceFileKey">The source file key.</param>
		/// <param name="text">The source text.</param>
		public void QueueCode(ISyntaxLanguage language, string sourceFileKey, string text)
		{
			if (language == null)
				throw new ArgumentNullException("language");
			if (string.IsNullOrEmpty(sourceFileKey))
				throw new ArgumentNullException("sourceFileKey");

			IParser parser = language.GetService<IParser>();
			if (parser == null)
				return;

			CodeDocument document = new CodeDocument();
			// A null text is parsed as an empty document rather than rejected.
			document.SetText(text ?? string.Empty);
			var textSnapshot = document.CurrentSnapshot;
			var bufferReader = textSnapshot.GetReader(0).BufferReader;

			// Request full parse
			ParseRequest parseRequest = new ParseRequest(sourceFileKey, bufferReader,
				language, this);
			parseRequest.Priority = 100;
			parseRequest.Snapshot = textSnapshot;

			// When no dispatcher is present the parse runs at once on the calling thread and the
			// result is added before this method returns.
			IParseRequestDispatcher parseRequestDispatcher = AmbientParseRequestDispatcherProvider.Dispatcher;
			if (parseRequestDispatcher != null)
			{
				parseRequestDispatcher.QueueRequest(parseRequest);
			}
			else
			{
				// Results that are not .NET parse data or have no compilation unit are dropped
				// without error.
				var dotNetParseData = parseRequest.Parser.Parse(parseRequest) as IDotNetParseData;
				if (dotNetParseData == null)
					return;

				QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.CompilationUnit compilationUnit = dotNetParseData.Ast as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.CompilationUnit;
				if (compilationUnit == null)
					return;

				this.Add(sourceFileKey, compilationUnit);
			}
		}

		/// <summary>
		/// Queues a source code file.
		/// </summary>
		/// <param name="language">The language to use.</param>
		/// <param name="path">The path to the file.</param>
		/// <returns>A <see cref="Task"></see>.</returns>
		public async Task QueueFileAsync(ISyntaxLanguage language, string path)
		{
			if (string.IsNullOrEmpty(path))
				throw new ArgumentNullException("path");

			var folderPath = System.IO.Path.GetDirectoryName(path);
			var fileName = System.IO.Path.GetFileName(path);
			string text = null;
			// Paths with no folder or file part are skipped and nothing is queued.
			if ((!string.IsNullOrEmpty(folderPath)) && (!string.IsNullOrEmpty(fileName)))
			{
				var folder = await StorageFolder.GetFolderFromPathAsync(folderPath);
				if (folder != null)
				{
					// Checking first avoids the exception GetFileAsync would throw for a missing
					// file.
					if (await folder.FileExistsAsync(fileName))
					{
						var file = await folder.GetFileAsync(fileName);
						if (file != null)
						{
							text = await FileIO.ReadTextAsync(file);
						}
					}
				}
			}

			// The full path, not just the file name, becomes the source file key.
			if (text != null)
				this.QueueCode(language, path, text);
		}
	}
}
