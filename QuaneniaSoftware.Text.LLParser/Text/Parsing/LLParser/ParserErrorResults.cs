namespace QuaneniaSoftware.Text.Parsing.LLParser {
	/// <summary>
	/// Provides common <see cref="IParserErrorResult" /> instances.
	/// </summary>
	public static class ParserErrorResults {

		/// <summary>
		/// Each instance is created lazily the first time it is read and then shared by every
		/// caller, so changing one shared instance affects all of them. Initialization has no
		/// locking, so concurrent first reads may create separate instances.
		/// </summary>
		private static ParserErrorResult continueResolution;
		private static ParserErrorResult defaulted;
		private static ParserErrorResult ignore;
		private static ParserErrorResult noReporting;

		/// <summary>
		/// Gets an <see cref="IParserErrorResult" /> indicating to simply continue resolving with parse error reporting.
		/// </summary>
		/// <returns>An <see cref="IParserErrorResult" />.</returns>
		public static IParserErrorResult Continue {
			get {
				if (continueResolution == null) {
					continueResolution = new ParserErrorResult(); 
					continueResolution.CanContinue = true;
				}

				return continueResolution;
			}
		}

		/// <summary>
		/// Gets an <see cref="IParserErrorResult" /> that will default to report and fail.
		/// </summary>
		/// <returns>An <see cref="IParserErrorResult" />.</returns>
		public static IParserErrorResult Default {
			get { 
				if (defaulted == null)
					defaulted = new ParserErrorResult(); 

				return defaulted;
			}
		}

		/// <summary>
		/// Gets an <see cref="IParserErrorResult" /> indicating to simply continue resolving without a parse error reporting.
		/// </summary>
		/// <returns>An <see cref="IParserErrorResult" />.</returns>
		public static IParserErrorResult Ignore {
			get {
				if (ignore == null) {
					ignore = new ParserErrorResult(); 
					// Continue, and also keep this error out of the reported errors.
					ignore.CanContinue   = true;
					ignore.CanReportError = false;
				}

				return ignore;
			}
		}

		/// <summary>
		/// Gets an <see cref="IParserErrorResult" /> indicating to not report the error.
		/// </summary>
		/// <returns>An <see cref="IParserErrorResult" />.</returns>
		public static IParserErrorResult NoReport {
			get {
				if (noReporting == null) {
					noReporting = new ParserErrorResult(); 
					// Only reporting is turned off here; CanContinue keeps the default value of a
					// new ParserErrorResult.
					noReporting.CanReportError = false;
				}

				return noReporting;
			}
		}

	}
}
