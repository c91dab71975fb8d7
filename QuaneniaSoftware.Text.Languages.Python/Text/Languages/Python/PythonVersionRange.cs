namespace QuaneniaSoftware.Text.Languages.Python {
	/// <summary>
	/// Represents a range between (inclusively) two versions.
	/// </summary>
	internal struct PythonVersionRange {
		/// <summary>
		/// All covers Version2 through Version3 inclusive; Version2Only and Version3OrLater each
		/// hold a single version.
		/// </summary>
		private static readonly PythonVersionRange all = new PythonVersionRange(PythonVersion.Version2, PythonVersion.Version3);
		private static readonly PythonVersionRange version2Only = new PythonVersionRange(PythonVersion.Version2, PythonVersion.Version2);
		private static readonly PythonVersionRange version3OrLater = new PythonVersionRange(PythonVersion.Version3, PythonVersion.Version3);
		private PythonVersion min;
		private PythonVersion max;

		/// <summary>
		/// Initializes a new instance of the <see cref="PythonVersionRange"/> struct.
		/// </summary>
		public PythonVersionRange(PythonVersion min, PythonVersion max) {
			this.min = min;
			this.max = max;
		}

		/// <summary>
		/// Gets the PythonVersionRange instance that represents all Python 2 and 3 versions.
		/// </summary>
		public static PythonVersionRange All {
			get { return all; }
		}

		/// <summary>
		/// Determines whether the range contains the <see cref="PythonVersion"/> specified.
		/// </summary>
		public bool Contains(PythonVersion version) {
			// Both ends are inclusive and are compared by enum value, so Version2 must order below
			// Version3. A default struct has min and max at the default enum value and contains
			// only that value.
			return this.min <= version && version <= this.max;
		}

		/// <summary>
		/// Gets the PythonVersionRange instance that represents all Python 2.X versions.
		/// </summary>
		public static PythonVersionRange Version2Only {
			get { return version2Only; }
		}

		/// <summary>
		/// Gets the PythonVersionRange instance that represents all Python 3+ versions.
		/// </summary>
		public static PythonVersionRange Version3OrLater {
			get { return version3OrLater; }
		}
	}
}
