/*
 * Reflects the test assembly itself and checks the model against ReflectedSample, a class whose
 * shape is fixed here. The first test loads through FileBasedAssemblyRepository and walks from
 * namespace to type to members, checking kinds, access, generics and array ranks. The second
 * writes that loaded model with BinaryAssemblySerializer to bytes and reads it back, first as
 * metadata alone and then in full, and expects null when the metadata no longer matches the file.
 * The third checks that parsed assembly names compare equal without regard to case and differ by
 * version.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.DotNet {

	/// <summary>
	/// A known type of the test assembly, found again through the reflection model.
	/// </summary>
	public class ReflectedSample<T> {
		/// <summary>
		/// The setter is protected, yet the test expects the property as a whole to report Public
		/// access.
		/// </summary>
		public int Count { get; protected set; }
		public static string Describe(T item, int times) { return null; }
		/// <summary>
		/// Empty accessors are enough for the member to be reflected with the Event kind.
		/// </summary>
		public event EventHandler Changed { add { } remove { } }
		/// <summary>
		/// Internal, so the test expects it to be absent from the reflected members.
		/// </summary>
		internal void Hidden() { }
		/// <summary>
		/// A two-dimensional array of one-dimensional arrays of a nested enum; the test expects
		/// ranks {2, 1} in declared order and the nested name joined with dots.
		/// </summary>
		public Environment.SpecialFolder[,][] Folders { get { return null; } }
	}

	public class BinaryAssemblyReflectionTests {

		/// <summary>
		/// Shared by the load and round-trip tests; Single throws unless exactly one namespace and
		/// one type match, so a missing or duplicated sample fails the test here.
		/// </summary>
		private static ITypeDefinition FindSample(IAssembly assembly) {
			INamespaceDefinition ns = assembly.Namespaces.Single(n => n.FullName == "QuaneniaSoftware.Tests.DotNet");
			// A generic type definition is named in its runtime form, with the arity.
			return ns.Types.Single(t => t.Name == "ReflectedSample`1");
		}

		[Fact]
		public async Task LoadsAssemblyTypesMembersAndGenerics() {
			var repository = new FileBasedAssemblyRepository(null);
			// Loads from the runtime Assembly object, whose Location the reflected assembly must
			// report unchanged.
			IBinaryAssembly assembly = await repository.LoadAsync(typeof(ReflectedSample<>).Assembly, null);

			Assert.Equal("QuaneniaSoftware.Tests", assembly.Name);
			Assert.Equal(typeof(ReflectedSample<>).Assembly.Location, assembly.Location);
			Assert.True(assembly.Size > 0);

			ITypeDefinition sample = FindSample(assembly);
			Assert.Equal(TypeDefinitionKind.Class, sample.Kind);
			Assert.True(sample.IsGenericTypeDefinition);
			Assert.Equal("T", sample.TypeParameters.Single().Name);

			ITypeMemberDefinition describe = sample.Members.Single(m => m.Name == "Describe");
			Assert.Equal(TypeMemberDefinitionKind.Method, describe.Kind);
			Assert.True(describe.IsStatic);
			Assert.Equal(new[] { "item", "times" }, describe.Parameters.Select(p => p.Name));

			ITypeMemberDefinition count = sample.Members.Single(m => m.Name == "Count");
			Assert.Equal(TypeMemberDefinitionKind.Property, count.Kind);
			Assert.Equal(TypeMemberAccess.Public, count.Access);
			Assert.Contains(sample.Members, m => (m.Name == "Changed") && (m.Kind == TypeMemberDefinitionKind.Event));
			// Only members visible outside the assembly are reflected.
			Assert.DoesNotContain(sample.Members, m => m.Name == "Hidden");
			// An array of a nested type keeps its ranks.
			IQualifiedName folders = sample.Members.Single(m => m.Name == "Folders").ReturnType.QualifiedName;
			Assert.Equal("System.Environment.SpecialFolder", string.Join(".", folders.Identifiers.Select(i => i.Text)));
			// Ranks run outermost first: [,] gives 2, then [] gives 1.
			Assert.Equal(new[] { 2, 1 }, folders.ArrayRankSpecifiers);
		}

		[Fact]
		public async Task CachedReflectionRoundTripsAndRejectsChangedFile() {
			var repository = new FileBasedAssemblyRepository(null);
			IBinaryAssembly assembly = await repository.LoadAsync(typeof(ReflectedSample<>).Assembly, null);
			var serializer = new BinaryAssemblySerializer();
			var stream = new MemoryStream();
			serializer.SaveToStream(assembly, stream);
			// The bytes are kept so that each later read gets its own MemoryStream starting at
			// position zero.
			byte[] data = stream.ToArray();

			// Metadata is read from the head of the data without the full model, and must match
			// the original's location and size.
			IBinaryAssemblyMetadata metadata = serializer.LoadMetadataFromStream(new MemoryStream(data));
			Assert.Equal(assembly.Location, metadata.Location);
			Assert.Equal(assembly.Size, metadata.Size);

			// The full load takes the metadata together with a fresh stream over the same bytes.
			IBinaryAssembly loaded = serializer.LoadFromStream(metadata, new MemoryStream(data));
			Assert.Equal(assembly.GetAssemblyName(), loaded.GetAssemblyName());
			ITypeDefinition sample = FindSample(loaded);
			Assert.Equal(new[] { "item", "times" }, sample.Members.Single(m => m.Name == "Describe").Parameters.Select(p => p.Name));

			// Same location and timestamp but a size one larger, which the serializer must treat
			// as a changed file and answer with null rather than a model.
			var changed = new BinaryAssemblyMetadata() { Location = metadata.Location, LastModifiedDateTime = metadata.LastModifiedDateTime, Size = metadata.Size + 1 };
			Assert.Null(serializer.LoadFromStream(changed, new MemoryStream(data)));
		}

		[Theory]
		[InlineData("System.Runtime, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "system.runtime, Version=10.0.0.0, Culture=neutral, PublicKeyToken=B03F5F7F11D50A3A", true)]
		[InlineData("System.Runtime, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Runtime, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false)]
		public void AssemblyNamesCompareByFullName(string first, string second, bool equal) {
			IAssemblyName a = AssemblyName.ParseFullName(first);
			IAssemblyName b = AssemblyName.ParseFullName(second);
			Assert.Equal(equal, a.Equals(b));
			// Hash codes are compared only for equal names, because unequal names may still share
			// a hash.
			if (equal)
				Assert.Equal(a.GetHashCode(), b.GetHashCode());
		}
	}
}
