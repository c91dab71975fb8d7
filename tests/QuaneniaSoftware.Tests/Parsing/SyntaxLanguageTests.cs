using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Parsing;
using Xunit;

namespace QuaneniaSoftware.Tests.Parsing {

	/// <summary>
	/// The service registry of a syntax language, as the language add-ons fill it in their constructors and the editor
	/// reads it.
	/// </summary>
	public class SyntaxLanguageTests {

		private class Parser : IParser {
			public IParseData Parse(IParseRequest request) {
				return null;
			}
		}

		private class IndentProvider : IIndentProvider {
			public int GetIndentAmount(TextSnapshotOffset snapshotOffset, int defaultAmount) {
				return defaultAmount;
			}
			public IndentMode Mode {
				get { return IndentMode.Smart; }
			}
		}

		/// <summary>
		/// A service is found under the type it was registered as, through the generic and the type-keyed lookups and
		/// the Register…/Get… helpers; the type list keeps the order of registration, and unregistering removes it.
		/// </summary>
		[Fact]
		public void RegisteredServicesAreFoundUnderTheirServiceType() {
			SyntaxLanguage language = new SyntaxLanguage("Test");
			Parser parser = new Parser();
			IndentProvider indentProvider = new IndentProvider();

			language.RegisterParser(parser);
			language.RegisterIndentProvider(indentProvider);

			Assert.Same(parser, language.GetService<IParser>());
			Assert.Same(indentProvider, language.GetIndentProvider());
			Assert.Null(language.GetService<Parser>());
			Assert.Equal(new object[] { typeof(IParser), typeof(IIndentProvider) }, language.GetAllServiceTypes().ToArray());
			Assert.Same(indentProvider, language.GetService(typeof(IIndentProvider)));

			language.UnregisterService<IParser>();
			Assert.Null(language.GetService<IParser>());
			Assert.Equal(new object[] { typeof(IIndentProvider) }, language.GetAllServiceTypes().ToArray());
		}

		/// <summary>
		/// Registering again under the same type replaces the service without listing the type twice.
		/// </summary>
		[Fact]
		public void RegisteringAgainReplacesTheService() {
			SyntaxLanguage language = new SyntaxLanguage("Test");
			Parser second = new Parser();
			language.RegisterService<IParser>(new Parser());
			language.RegisterService<IParser>(second);

			Assert.Same(second, language.GetService<IParser>());
			Assert.Single(language.GetAllServiceTypes());
		}

	}

}
