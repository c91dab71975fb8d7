using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Xml;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	/// <summary>
	/// Represents an <see cref="IAssemblyDocumentation" /> implementation that uses a disk-based stream.
	/// </summary>
	public abstract class StreamAssemblyDocumentationBase : IAssemblyDocumentation {
		private class RecentItem {
			/// <summary>
			/// Gets or sets the documentation.
			/// </summary>
			/// <value>The documentation.</value>
			public string Documentation { get; set; }

			/// <summary>
			/// Gets or sets the key.
			/// </summary>
			/// <value>The key.</value>
			public string Key { get; set; }
		}

		private List<RecentItem> recentItems = new List<RecentItem>();
		private const int MaxRecentItemCount = 30;
		private object mutex = new object();
		/// <summary>
		/// Maps the hash code of a member key to the byte offsets of every member element with that
		/// hash; different keys can share a hash, so a reader must check the name attribute at each
		/// offset.
		/// </summary>
		private Dictionary<int, int[]> lookupTable;

		/// <summary>
		/// Creates the lookup table for the specified stream.
		/// </summary>
		/// <param name="stream">The <see cref="Stream" />.</param>
		/// <exception cref="ArgumentNullException"><paramref name="stream" /> is <c>null</c>.</exception>
		private void CreateLookupTable(Stream stream) {
			if (stream == null)
				throw new ArgumentNullException(nameof(stream));

			this.lookupTable = new Dictionary<int, int[]>();

			// Create a line index
			var startPosition = (int)stream.Position;
			List<int> lineIndex = new List<int>();
			lineIndex.Add(startPosition);

			// The reader is used only to detect the encoding. If it is not UTF-8, the method
			// returns with the table left empty, since the byte-based line offsets below assume
			// UTF-8.
			var reader = new StreamReader(stream, Encoding.UTF8, true, 1024);
			reader.Read();
			if (reader.CurrentEncoding != Encoding.UTF8)
				return;
			// Reading from the StreamReader moved the stream forward, so it is rewound before the
			// raw byte scan.
			stream.Position = startPosition;

			var buffer = new byte[1024];
			var bytesRead = stream.Read(buffer, 0, 1024);
			var position = 0;
			var lastIndex = -1;
			var hasPendingCrNewLine = false;
			while (bytesRead > 0) {
				// Try to find a newline
				lastIndex = FindIndex<byte>(buffer, lastIndex + 1, bytesRead, ch => ((ch == 13) || (ch == 10)));

				// Found a newline
				if (lastIndex != -1) {
					// CR
					if (buffer[lastIndex] == 13) {
						// A CR in the last byte of the block cannot be classified until the next
						// block is read, so it is marked pending.
						if (lastIndex < (bytesRead - 1)) {
							// CRLF
							if (buffer[lastIndex + 1] == 10) {
								// The pre-increment skips the LF, so the next search starts after
								// the CRLF pair and it is counted as one line break.
								lineIndex.Add(startPosition + position + (++lastIndex) + 1);
							}

							// CR
							else {
								lineIndex.Add(startPosition + position + lastIndex + 1);
							}
						}
						else {
							// Track the newline in case there is a subsequent LF
							hasPendingCrNewLine = true;
						}
					}

					// LF
					else {
						lineIndex.Add(startPosition + position + lastIndex + 1);
					}
				}

				// Continue to next read block
				else {
					position += bytesRead;
					bytesRead = stream.Read(buffer, 0, 1024);
					lastIndex = -1;

					// Account for a pending CR newline followed by a LF
					if (hasPendingCrNewLine) {
						hasPendingCrNewLine = false;

						// First byte is a LF
						if ((bytesRead > 0) && (buffer[0] == 10)) {
							// The pending CR is joined with the LF at the start of the new block,
							// and the next line begins after that LF.
							lineIndex.Add(startPosition + position + 1);
							lastIndex++;
						}

						// The CR was a newline on its own
						else {
							lineIndex.Add(startPosition + position);
						}
					}
				}
			}
			stream.Position = startPosition;

			// Try to read the assembly documentation
			var reader2 = XmlReader.Create(stream);
			var reader2LineInfo = reader2 as IXmlLineInfo;
			var documentLength = (int)stream.Length;
			if (reader2LineInfo != null) {
				try {
					while (!reader2.EOF) {
						reader2.Read();
						switch (reader2.NodeType) {
							case XmlNodeType.Element:
								switch (reader2.Name) {
									case "member":
										if ((reader2LineInfo.LineNumber > 0) && (reader2LineInfo.LineNumber - 1 < lineIndex.Count)) {
											// Determine the element start position
											var elementStartPosition = Math.Max(0, Math.Min(documentLength, lineIndex[reader2LineInfo.LineNumber - 1] + (reader2LineInfo.LinePosition - 1) - 1));

											var key = reader2.GetAttribute("name");
											if (!String.IsNullOrEmpty(key)) {
												// Inner XML
												var innerXml = reader2.ReadInnerXml();
												if (!String.IsNullOrEmpty(innerXml)) {
													// Track the location
													var keyHashCode = key.GetHashCode();
													int[] existingPositions;
													if (this.lookupTable.TryGetValue(keyHashCode, out existingPositions)) {
														var newPositions = new int[existingPositions.Length + 1];
														Array.Copy(existingPositions, newPositions, existingPositions.Length);
														newPositions[newPositions.Length - 1] = elementStartPosition;
														this.lookupTable[keyHashCode] = newPositions;
													}
													else
														this.lookupTable.Add(keyHashCode, new[] { elementStartPosition });
												}
											}
										}
										break;
								}
								break;
						}
					}
				}
				catch (XmlException) {
					// Mute exception
				}
			}
		}

		/// <summary>
		/// Returns the index of the first item that matches the specified match predicate.
		/// </summary>
		/// <typeparam name="T">The type of element in the array.</typeparam>
		/// <param name="array">The array to search.</param>
		/// <param name="startIndex">The index at which to start searching.</param>
		/// <param name="length">The length to search within <paramref name="array" />.</param>
		/// <param name="match">The match expression to invoke for elements in the <paramref name="array" />.</param>
		/// <returns>The index of the item or -1.</returns>
		private static int FindIndex<T>(T[] array, int startIndex, int length, Predicate<T> match) {
			for (var i = startIndex; i < length; i++)
				if (match(array[i]))
					return i;

			return -1;
		}

		/// <summary>
		/// Gets the documentation for a key.
		/// </summary>
		/// <param name="key">The key of the documentation.</param>
		/// <returns>An <see cref="IDocumentationProvider" />.</returns>
		private async Task<IDocumentationProvider> GetDocumentationAsync(string key) {
			lock (this.mutex) {
				// Search for recently-loaded documentation
				for (var i = 0; i < this.recentItems.Count; i++) {
					RecentItem recentItem = this.recentItems[i];
					if (recentItem.Key == key) {
						// Moving a hit to the front keeps the most recently used entries first, so
						// trimming removes the least recently used.
						if (i > 0) {
							this.recentItems.RemoveAt(i);
							this.recentItems.Insert(0, recentItem);
						}
						return new DocumentationProvider(recentItem.Documentation);
					}
				}
			}

			// Wrap stream and use it (which will dispose the stream when done)
			using (var stream = await this.GetStreamAsync()) {
				if (stream != null) {
					lock (this.mutex) {
						// Lookups work by seeking to stored offsets, so a stream that cannot seek
						// gives no documentation.
						if (stream.CanSeek) {
							// The table is built once, from the first stream, and reused for later
							// streams until Refresh clears it.
							if (this.lookupTable == null)
								this.CreateLookupTable(stream);

							var keyHashCode = key.GetHashCode();
							int[] positions;
							if (this.lookupTable.TryGetValue(keyHashCode, out positions)) {
								foreach (var position in positions) {
									stream.Position = position;
									try {
										var xmlReader = XmlReader.Create(stream);
										if ((!xmlReader.EOF) && xmlReader.Read() && (xmlReader.NodeType == XmlNodeType.Element) &&
												(xmlReader.Name == "member") && (xmlReader.GetAttribute("name") == key)) {
											var innerXml = xmlReader.ReadInnerXml();
											if (!String.IsNullOrEmpty(innerXml)) {
												// Trimming happens before the insert, so the list
												// can hold one more than MaxRecentItemCount entries.
												if (this.recentItems.Count > MaxRecentItemCount)
													this.recentItems.RemoveRange(MaxRecentItemCount, this.recentItems.Count - MaxRecentItemCount);
												this.recentItems.Insert(0, new RecentItem { Key = key, Documentation = innerXml });

												return new DocumentationProvider(innerXml);
											}
											else
												return null;
										}
									}
									catch (XmlException) {
										// Mute exception
									}
								}
							}
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Gets the documentation for a type.
		/// </summary>
		/// <param name="typeDef">A <see cref="ITypeDefinition" />.</param>
		/// <returns>An <see cref="IDocumentationProvider" />.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="typeDef" /> is <c>null</c>.</exception>
		public async Task<IDocumentationProvider> GetDocumentationAsync(ITypeDefinition typeDef) {
			if (typeDef == null)
				throw new ArgumentNullException(nameof(typeDef));

			var key = DocumentationProvider.GetDocumentationKey(typeDef);
			if (!String.IsNullOrEmpty(key))
				return await this.GetDocumentationAsync(key);

			return null;
		}

		/// <summary>
		/// Gets the documentation for a type member.
		/// </summary>
		/// <param name="typeMemberDef">A <see cref="ITypeMemberDefinition" />.</param>
		/// <returns>An <see cref="IDocumentationProvider" />.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="typeMemberDef" /> is <c>null</c>.</exception>
		public async Task<IDocumentationProvider> GetDocumentationAsync(ITypeMemberDefinition typeMemberDef) {
			if (typeMemberDef == null)
				throw new ArgumentNullException(nameof(typeMemberDef));

			var constructedTypeMemberDef = typeMemberDef as ConstructedTypeMemberDefinition;
			while (constructedTypeMemberDef != null) {
				// Constructed generic members are unwrapped down to their definition, because
				// documentation keys use the open generic form.
				typeMemberDef = constructedTypeMemberDef.WrappedTypeMemberDefinition;
				constructedTypeMemberDef = typeMemberDef as ConstructedTypeMemberDefinition;
			}
			var key = DocumentationProvider.GetDocumentationKey(typeMemberDef, true);
			if (!String.IsNullOrEmpty(key))
				return await this.GetDocumentationAsync(key);

			return null;
		}

		/// <summary>
		/// When overridden in a derived class, gets a <see cref="Stream" /> for the documentation.
		/// </summary>
		/// <returns><c>Stream</c> object to be used for retrieving documentation.</returns>
		protected abstract Task<Stream> GetStreamAsync();

		/// <summary>
		/// Refreshes the documentation cache.
		/// </summary>
		public void Refresh() {
			lock (this.mutex) {
				// Clearing the table makes the next lookup rebuild it from a fresh stream.
				this.lookupTable = null;
				this.recentItems.Clear();
			}
		}
	}
}
