using System;
using System.Collections.Generic;
using System.Threading;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.Parsing {

	/// <summary>
	/// The background dispatcher that the Language Designer installs at start.
	/// </summary>
	public class ThreadedParseRequestDispatcherTests {

		private class ParseData : IParseData {
			public string Source;
		}

		/// <summary>
		/// A parser that records the requests it parses and can be held inside a parse until released.
		/// </summary>
		private class RecordingParser : IParser, IParseTarget {
			public readonly List<string> Parsed = new List<string>();
			public readonly List<string> Completed = new List<string>();
			public readonly ManualResetEventSlim Release = new ManualResetEventSlim(true);
			public readonly ManualResetEventSlim Entered = new ManualResetEventSlim(false);

			public IParseData Parse(IParseRequest request) {
				lock (this.Parsed)
					this.Parsed.Add((string)request.Tag);
				this.Entered.Set();
				this.Release.Wait(5000);
				return new ParseData() { Source = (string)request.Tag };
			}

			public void NotifyParseComplete(IParseRequest request, IParseData result) {
				lock (this.Completed)
					this.Completed.Add(((ParseData)result).Source);
			}

			public Guid UniqueId { get; } = Guid.NewGuid();
		}

		private static ParseRequest CreateRequest(RecordingParser parser, string key, string tag, int priority) {
			return new ParseRequest(key, null, parser, parser) { Tag = tag, Priority = priority, RepeatedRequestPause = 0 };
		}

		/// <summary>
		/// A queued request reaches its parser on the background thread and the result comes back to its target.
		/// </summary>
		[Fact]
		public void QueuedRequestIsParsedAndResultReachesTarget() {
			ThreadedParseRequestDispatcher dispatcher = new ThreadedParseRequestDispatcher();
			RecordingParser parser = new RecordingParser();

			dispatcher.QueueRequest(CreateRequest(parser, "doc", "v1", 100));

			Assert.True(dispatcher.WaitForParse("doc"));
			Assert.Equal(new[] { "v1" }, parser.Completed);
		}

		/// <summary>
		/// While a parse runs, a newer request with the same key replaces the pending one, and among waiting requests the
		/// one with the higher priority runs first.
		/// </summary>
		[Fact]
		public void PendingRequestsAreReplacedByKeyAndRunByPriority() {
			ThreadedParseRequestDispatcher dispatcher = new ThreadedParseRequestDispatcher();
			RecordingParser parser = new RecordingParser();
			parser.Release.Reset();

			dispatcher.QueueRequest(CreateRequest(parser, "busy", "busy", 100));
			Assert.True(parser.Entered.Wait(5000));

			dispatcher.QueueRequest(CreateRequest(parser, "doc", "doc-v1", 100));
			dispatcher.QueueRequest(CreateRequest(parser, "doc", "doc-v2", 100));
			dispatcher.QueueRequest(CreateRequest(parser, "tagger", "tagger", 300));
			parser.Release.Set();

			Assert.True(dispatcher.WaitForParse("doc"));
			Assert.True(dispatcher.WaitForParse("tagger"));
			Assert.Equal(new[] { "busy", "tagger", "doc-v2" }, parser.Parsed);
		}

	}

}
