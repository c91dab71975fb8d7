// Stand-in for the maker's recent-document list (QuaneniaSoftware.Windows.DocumentManagement.RecentDocumentManager,
// IDocumentReference, DocumentReference), which no registry serves: a list of document URIs, most recent first,
// serialized as one line per URI.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace QuaneniaSoftware.Windows.DocumentManagement {
	/// <summary>
	/// A reference to a document.
	/// </summary>
	public interface IDocumentReference {

		/// <summary>Gets the document's location.</summary>
		Uri Location { get; }

	}

	/// <summary>
	/// The default <see cref="IDocumentReference"/>.
	/// </summary>
	public class DocumentReference : IDocumentReference {

		/// <summary>Initializes a new instance.</summary>
		public DocumentReference(Uri location) {
			if (location == null) throw new ArgumentNullException("location");
			this.Location = location;
		}

		/// <summary>Gets the document's location.</summary>
		public Uri Location { get; private set; }

	}

	/// <summary>
	/// Keeps the list of recently opened documents.
	/// </summary>
	public class RecentDocumentManager {

		private readonly ObservableCollection<IDocumentReference> documents = new ObservableCollection<IDocumentReference>();
		private int maxFilteredDocumentCount = 10;

		/// <summary>
		/// Gets the documents, most recent first.
		/// </summary>
		public ObservableCollection<IDocumentReference> Documents {
			get { return this.documents; }
		}

		/// <summary>
		/// Gets or sets the number of documents kept.
		/// </summary>
		public int MaxFilteredDocumentCount {
			get { return this.maxFilteredDocumentCount; }
			set {
				this.maxFilteredDocumentCount = Math.Max(0, value);
				this.Trim();
			}
		}

		/// <summary>
		/// Puts a document at the top of the list.
		/// </summary>
		public void NotifyDocumentOpened(Uri location) {
			if (location == null) throw new ArgumentNullException("location");
			IDocumentReference existing = this.documents.FirstOrDefault(d => d.Location == location);
			if (existing != null) this.documents.Remove(existing);
			this.documents.Insert(0, existing ?? new DocumentReference(location));
			this.Trim();
		}

		/// <summary>
		/// Gets the list as a string, one URI a line.
		/// </summary>
		public string Serialize() {
			return string.Join("\n", this.documents.Select(d => d.Location.AbsoluteUri));
		}

		/// <summary>
		/// Replaces the list with the one read from a string written by <see cref="Serialize"/>.
		/// </summary>
		public void Deserialize(string data) {
			this.documents.Clear();
			if (data == null) return;
			foreach (string line in data.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)) {
				Uri location;
				if (Uri.TryCreate(line.Trim(), UriKind.Absolute, out location) && !this.documents.Any(d => d.Location == location))
					this.documents.Add(new DocumentReference(location));
			}
			this.Trim();
		}

		private void Trim() {
			while (this.documents.Count > this.maxFilteredDocumentCount) this.documents.RemoveAt(this.documents.Count - 1);
		}

	}
}
