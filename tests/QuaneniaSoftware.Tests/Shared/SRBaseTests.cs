using System;
using QuaneniaSoftware.Products;
using Windows.ApplicationModel.Resources;
using Xunit;

namespace QuaneniaSoftware.Tests.Shared {

	public class SRBaseTests {

		/// <summary>
		/// A string table whose resource table cannot be reached, so that any lookup past the custom strings shows.
		/// </summary>
		private sealed class TestSR : SRBase {
			public override ResourceLoader ResourceLoader {
				get { throw new InvalidOperationException("resource table"); }
			}

			public string GetString(string name, params object[] args) {
				return this.GetStringCore(name, args);
			}

			public void RemoveCustomString(string name) {
				this.RemoveCustomStringCore(name);
			}

			public void SetCustomString(string name, string value) {
				this.SetCustomStringCore(name, value);
			}
		}

		/// <summary>
		/// A custom string is found before the resource table and is formatted with the arguments.
		/// </summary>
		[Fact]
		public void CustomStringComesFirstAndIsFormatted() {
			var sr = new TestSR();
			sr.SetCustomString("ExValue", "Bad value {0}.");

			Assert.Equal("Bad value 7.", sr.GetString("ExValue", 7));
		}

		/// <summary>
		/// Once the custom string is removed, the lookup goes to the resource table.
		/// </summary>
		[Fact]
		public void RemovedCustomStringFallsBackToResourceTable() {
			var sr = new TestSR();
			sr.SetCustomString("ExValue", "Custom");
			sr.RemoveCustomString("ExValue");

			var exception = Assert.Throws<InvalidOperationException>(() => sr.GetString("ExValue"));
			Assert.Equal("resource table", exception.Message);
		}

	}

}
