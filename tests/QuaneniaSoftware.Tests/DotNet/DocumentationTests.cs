/*
 * Checks that documentation lookup ties loaded types and members to an XML documentation file. The
 * test assembly is loaded through a file-based repository and its ReflectedOwner type and Create
 * member are found by name. An in-memory XML stream then supplies their text. Its member names use
 * the "T:" and "M:" prefixes, and the parameter type is spelled System.Int32.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.DotNet {

	public class DocumentationTests {

		/// <summary>
		/// The XML documentation file of the test assembly, held in memory.
		/// </summary>
		private class XmlDocumentation : StreamAssemblyDocumentationBase {
			/// <summary>
			/// The base class reads the documentation through this override, and each call wraps
			/// the same text in a new MemoryStream.
			/// </summary>
			protected override Task<Stream> GetStreamAsync() {
				// Laid out one element per line, as compilers write documentation files.
				const string xml = "<?xml version=\"1.0\"?>\n<doc>\n\t<assembly><name>QuaneniaSoftware.Tests</name></assembly>\n\t<members>\n"
					+ "\t\t<member name=\"T:QuaneniaSoftware.Tests.DotNet.ReflectedOwner\">\n\t\t\t<summary>Owns samples.</summary>\n\t\t</member>\n"
					+ "\t\t<member name=\"M:QuaneniaSoftware.Tests.DotNet.ReflectedOwner.Create(System.Int32)\">\n\t\t\t<summary>Creates a sample.</summary>\n\t\t\t<param name=\"count\">How many.</param>\n\t\t</member>\n"
					+ "\t</members>\n</doc>\n";
				return Task.FromResult<Stream>(new MemoryStream(Encoding.UTF8.GetBytes(xml)));
			}
		}

		[Fact]
		public async Task FindsDocumentationOfLoadedTypeAndMember() {
			IBinaryAssembly assembly = await new FileBasedAssemblyRepository(null).LoadAsync(typeof(ReflectedOwner).Assembly, null);
			ITypeDefinition owner = assembly.Namespaces.Single(n => n.FullName == "QuaneniaSoftware.Tests.DotNet").Types.Single(t => t.Name == "ReflectedOwner");
			var documentation = new XmlDocumentation();

			IDocumentationProvider typeDoc = await documentation.GetDocumentationAsync(owner);
			// The asserts trim each result, so whitespace around the element text in the
			// line-per-element layout does not affect the comparison.
			Assert.Equal("Owns samples.", typeDoc.GetSummary().Trim());

			IDocumentationProvider memberDoc = await documentation.GetDocumentationAsync(owner.Members.Single(m => m.Name == "Create"));
			Assert.Equal("Creates a sample.", memberDoc.GetSummary().Trim());
			Assert.Equal("How many.", memberDoc.GetParameter("count").Trim());
		}
	}
}
