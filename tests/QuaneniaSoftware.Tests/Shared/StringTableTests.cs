using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Xunit;

namespace QuaneniaSoftware.Tests.Shared {

	/// <summary>
	/// The <c>Resources.resw</c> string tables that the products' <c>SR</c> classes read.
	/// </summary>
	public class StringTableTests {

		/// <summary>
		/// Every string table of the suite is well-formed XML with one entry a key, so a reader can load it.
		/// </summary>
		[Fact]
		public void EveryStringTableParsesWithOneEntryAKey() {
			var root = Path.GetDirectoryName(GetSourcePath());
			while (!File.Exists(Path.Combine(root, "QuaneniaSoftware.sln")))
				root = Path.GetDirectoryName(root);
			var files = Directory.EnumerateFiles(root, "*.resw", SearchOption.AllDirectories)
				.Where(f => !f.Split(Path.DirectorySeparatorChar).Any(d => d == "bin" || d == "obj")).ToList();

			Assert.NotEmpty(files);
			Assert.All(files, file => {
				var names = XDocument.Load(file).Root.Elements("data").Select(e => (string)e.Attribute("name")).ToList();
				Assert.Equal(names.Count, names.Distinct().Count());
			});
		}

		private static string GetSourcePath([CallerFilePath] string path = null) {
			return path;
		}
	}
}
