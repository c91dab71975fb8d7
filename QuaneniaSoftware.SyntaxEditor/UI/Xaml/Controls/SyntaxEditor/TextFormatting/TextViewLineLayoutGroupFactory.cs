/*
 * Turns one text range of a view into a group of formatted lines that may wrap. CreateLayoutGroup
 * first gathers the collapsed ranges and the intra-text spacer tags for the range.
 * CreateSequencedRuns then walks the range by offset: it emits one run for each collapsed region
 * and builds style and spacer runs through the two MergeSequencedRun overloads, which keep the run
 * collection ordered by offset. CreateBackgroundSequencedStyleRuns takes the background and border
 * subset of those runs, and the full set feeds a line formatting source that a shared
 * TextFormatter consumes line by line. The spacer tag ranges must be sorted by start offset before
 * runs are built, and the view's rendering cache data must exist or no group is produced.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting
{
    using QuaneniaSoftware.Text;
    using TextRange = QuaneniaSoftware.Text.TextRange;
    using QuaneniaSoftware.Text.Implementation;
    using QuaneniaSoftware.Text.Searching;
    using QuaneniaSoftware.Text.Tagging;
    using QuaneniaSoftware.Text.Tagging.Implementation;
    using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
    using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;
    using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.Implementation;
    using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Windows.ApplicationModel;
    using Windows.Globalization;
    using Windows.UI.Input;
    using Windows.UI.Text;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Automation.Peers;
    using Windows.UI.Xaml.Automation.Provider;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Documents;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Media.TextFormatting;
    using Windows.UI.Xaml.Printing;
    using Windows.UI.Xaml.Shapes;

    /// <summary>
    /// Provides factory methods to produce layout groups of formatted lines from text ranges of a view.
    /// </summary>
    internal static class TextViewLineLayoutGroupFactory
    {
        /// <summary>
        /// The formatters are created once for the type and shared by every call; CreateLayoutGroup
        /// uses this one unless the view's visual element reports Ideal formatting mode.
        /// </summary>
        private static TextFormatter textFormatterDisplay = TextFormatter.Create(TextFormattingMode.Display);
        private static TextFormatter textFormatterIdeal = TextFormatter.Create(TextFormattingMode.Ideal);

        /// <summary>
        /// Builds a separate collection holding only the runs that paint a background or a border.
        /// Each kept run is copied as a new SequencedStyleRun, so widening an entry here never
        /// changes the source runs. When CanCombineByBackgroundAndBorder accepts a run, it is
        /// folded into the previous entry, whose range then reaches from its own start to that
        /// run's end. A null input gives an empty collection.
        /// </summary>
        private static SequencedRunCollection CreateBackgroundSequencedStyleRuns(SequencedRunCollection sequencedRuns)
        {
            SequencedRunCollection result = new SequencedRunCollection();
            if (sequencedRuns != null)
            {
                ISequencedRun lastRun = null;
                foreach (ISequencedRun run in sequencedRuns)
                {
                    if ((run.HasBackground) || (run.HasBorder))
                    {
                        if ((lastRun != null) && (lastRun.CanCombineByBackgroundAndBorder(run)))
                            // Combine runs that have the same background color also (i.e. when getting a borderless matches)
                            result[result.Count - 1].TextRange = new TextRange(result[result.Count - 1].TextRange.StartOffset, run.TextRange.EndOffset);
                        else
                            // Clone the run
                            result.Add(new SequencedStyleRun(run.TextRange, run.SourceTextRange, run.Style));
                    }

                    // lastRun tracks the previous input run even when that run was dropped, so
                    // combining is judged against the immediate predecessor and not against the
                    // last kept run.
                    lastRun = run;
                }
            }
            return result;
        }

        /// <summary>
        /// Walks desiredSnapshotRange once from start to end and produces a collection ordered by
        /// offset. Each collapsed range the walk reaches becomes a single SequencedCollapsedRun,
        /// and the cursor jumps past it. Each expanded stretch, up to the next collapsed range or
        /// the end, is classified, and its styled tags are merged in as style runs. Spacer tags are
        /// consumed by index alongside, so intraTextSpacerTagRanges must be sorted by start offset
        /// and collapsedRanges must be in order.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private static SequencedRunCollection CreateSequencedRuns(IHighlightingStyleRegistry registry, ITagAggregator<IClassificationTag> classificationTagAggregator, TextSnapshotRange desiredSnapshotRange, NormalizedTextSnapshotRangeCollection collapsedRanges, List<TagSnapshotRange<IIntraTextSpacerTag>> intraTextSpacerTagRanges)
        {
            SequencedRunCollection sequencedRuns = new SequencedRunCollection();

            // Get the first collapsed range
            int collapsedRangeIndex = 0;
            // TextSnapshotRange.Deleted marks that no collapsed range remains; collapsedRangeIndex
            // already points past the range taken, so each advance reads the next one.
            TextSnapshotRange currentCollapsedRange = ((collapsedRanges != null) && (collapsedRangeIndex < collapsedRanges.Count) ? collapsedRanges[collapsedRangeIndex++] : TextSnapshotRange.Deleted);

            // Get the first spacer range
            int intraTextSpacerTagRangeIndex = 0;
            // A value of -1 marks that no spacer remains. Otherwise the value is the start of the
            // spacer at intraTextSpacerTagRangeIndex, except where it is moved to a collapsed end
            // below.
            int nextSpacerRangeStart = ((intraTextSpacerTagRanges != null) && (intraTextSpacerTagRangeIndex < intraTextSpacerTagRanges.Count) ? intraTextSpacerTagRanges[intraTextSpacerTagRangeIndex].SnapshotRange.StartOffset : -1);

            int offset = desiredSnapshotRange.StartOffset;
            if (desiredSnapshotRange.IsZeroLength)
            {
                // Query tags to obtain a classification type to use for the entire file (this is required to match the behavior of rendering an empty file)
                TextSnapshotRange snapshotRange = new TextSnapshotRange(desiredSnapshotRange.Snapshot, desiredSnapshotRange.StartOffset, desiredSnapshotRange.StartOffset + 1);
                IEnumerable<TagSnapshotRange<IClassificationTag>> tags = classificationTagAggregator.GetTags(new NormalizedTextSnapshotRangeCollection(snapshotRange), desiredSnapshotRange);
                if (tags != null)
                {
                    foreach (TagSnapshotRange<IClassificationTag> tagSnapshotRange in tags)
                    {
                    }
                }
            }
            else
            {
                // Each pass handles at most one collapsed range followed by one expanded stretch,
                // and offset only moves forward, to a collapsed end or to a stretch end.
                while (offset < desiredSnapshotRange.EndOffset)
                {
                    if ((!currentCollapsedRange.IsDeleted) && (currentCollapsedRange.Contains(offset)))
                    {
                        // Track any spacer intra-text
                        TagSnapshotRange<IIntraTextSpacerTag> currentSpacer = null;
                        // A spacer is attached to the collapsed run only when it starts here and
                        // covers exactly the collapsed range; CreateLayoutGroup collects such
                        // spacers by equality with each collapsed range.
                        if ((nextSpacerRangeStart != -1) && (nextSpacerRangeStart == offset) && (intraTextSpacerTagRanges[intraTextSpacerTagRangeIndex].SnapshotRange == currentCollapsedRange))
                        {
                            currentSpacer = intraTextSpacerTagRanges[intraTextSpacerTagRangeIndex];
                            nextSpacerRangeStart = ((intraTextSpacerTagRanges != null) && (++intraTextSpacerTagRangeIndex < intraTextSpacerTagRanges.Count) ? intraTextSpacerTagRanges[intraTextSpacerTagRangeIndex].SnapshotRange.StartOffset : -1);
                            if ((nextSpacerRangeStart != -1) && (nextSpacerRangeStart == offset))
                            {
                                TextSnapshotRange nextSpacerSnapshotRange = intraTextSpacerTagRanges[intraTextSpacerTagRangeIndex].SnapshotRange;
                                // A second spacer starting here that runs past the collapsed
                                // region gets its pending start moved to the collapsed end, so the
                                // catch-up loop does not skip it and it is inserted right after
                                // the collapsed run.
                                if (nextSpacerSnapshotRange.EndOffset > currentCollapsedRange.EndOffset)
                                    nextSpacerRangeStart = currentCollapsedRange.EndOffset;
                            }
                        }

                        // Add the collapsed run
                        sequencedRuns.Add(new SequencedCollapsedRun(currentCollapsedRange, currentSpacer));
                        // The cursor jumps to the collapsed end, so no classification or style
                        // runs are produced for hidden text.
                        offset = currentCollapsedRange.EndOffset;

                        // Get the next collapsed range
                        currentCollapsedRange = ((collapsedRanges != null) && (collapsedRangeIndex < collapsedRanges.Count) ? collapsedRanges[collapsedRangeIndex++] : TextSnapshotRange.Deleted);

                        // Make sure we haven't reached the end of the line
                        if (offset >= desiredSnapshotRange.EndOffset)
                            break;

                        // Keep processing if we are at a new collapsed region (from the while loop)
                        if ((!currentCollapsedRange.IsDeleted) && (currentCollapsedRange.StartOffset == offset))
                            continue;
                    }

                    // Check if another spacer intru-text is next
                    while ((nextSpacerRangeStart != -1) && (nextSpacerRangeStart < offset))
                        nextSpacerRangeStart = ((intraTextSpacerTagRanges != null) && (++intraTextSpacerTagRangeIndex < intraTextSpacerTagRanges.Count) ? intraTextSpacerTagRanges[intraTextSpacerTagRangeIndex].SnapshotRange.StartOffset : -1);

                    // Identify the next range to use, defaulting to file settings
                    TextSnapshotRange nextSnapshotRange = new TextSnapshotRange(desiredSnapshotRange.Snapshot, offset, ((!currentCollapsedRange.IsDeleted) && (currentCollapsedRange.StartOffset > offset) ? currentCollapsedRange.StartOffset : desiredSnapshotRange.EndOffset));
                    // Offset moves to the stretch end now, so the spacer loop below treats it as
                    // an exclusive bound; spacers starting inside the collapsed text just passed
                    // were skipped above. Example: with a desired range [100,160) and a collapsed
                    // range [120,140), the stretch [100,120) is classified first, then the
                    // collapsed run covers [120,140), and the next pass classifies [140,160).
                    offset = nextSnapshotRange.EndOffset;

                    // Obtain the classification tags to use for the next snapshot range
                    IEnumerable<TagSnapshotRange<IClassificationTag>> tags = classificationTagAggregator.GetTags(new NormalizedTextSnapshotRangeCollection(nextSnapshotRange), desiredSnapshotRange);
                    if (tags != null)
                    {
                        // Track when next tag range can start (which means the tags are not sorted by range position)
                        int minClassificationOpenStartOffset = int.MaxValue;

                        // Track the index last lastModified sequenced run
                        int lastModifiedSequencedRunIndex = -1;

                        // Add/merge classification tag styles
                        foreach (TagSnapshotRange<IClassificationTag> tagSnapshotRange in tags)
                        {
                            IClassificationTag tag = tagSnapshotRange.Tag;
                            if (tag == null)
                                continue;

                            IClassificationType classificationType = tag.ClassificationType;
                            if (classificationType == null)
                                continue;

                            // Ignore zero-length tags (i.e. those that intentionally deactivate boundary matching)
                            if (tagSnapshotRange.SnapshotRange.IsZeroLength)
                                continue;

                            // Ignore non-overlapping tags
                            if (!nextSnapshotRange.OverlapsWith(tagSnapshotRange.SnapshotRange))
                                continue;

                            // Track the classification tag's open start offset to track the classification performance issue
                            if (tagSnapshotRange.SnapshotRange.StartOffset < minClassificationOpenStartOffset)
                                lastModifiedSequencedRunIndex = -1;

                            IHighlightingStyle highlightingStyle = (registry != null ? registry.GetHighlightingStyle(tag, classificationType) : null);
                            // Tags with no registered style, or whose style has default
                            // formatting, add no run and leave minClassificationOpenStartOffset
                            // unchanged.
                            if ((highlightingStyle != null) && (!highlightingStyle.HasDefaultFormatting))
                            {
                                // Make sure the snapshot range is sane
                                TextSnapshotRange snapshotRange = tagSnapshotRange.SnapshotRange;
                                // Clipping to the stretch keeps every style run inside expanded
                                // text, so no style run can overlap a collapsed run; the unclipped
                                // end is still what is recorded below.
                                if (snapshotRange.StartOffset < nextSnapshotRange.StartOffset || snapshotRange.EndOffset > nextSnapshotRange.EndOffset)
                                    snapshotRange = new TextSnapshotRange(snapshotRange.Snapshot, Math.Max(snapshotRange.StartOffset, nextSnapshotRange.StartOffset), Math.Min(snapshotRange.EndOffset, nextSnapshotRange.EndOffset));

                                // Add or merge the next classification sequenced run
                                lastModifiedSequencedRunIndex = MergeSequencedRun(sequencedRuns, lastModifiedSequencedRunIndex, snapshotRange, highlightingStyle, true);
                                // After each styled tag this field holds that tag's end. A later
                                // tag that starts before it is out of order or overlapping, so the
                                // index hint is cleared and the next merge falls back to a binary
                                // search instead of assuming the run comes right after the last
                                // one merged.
                                minClassificationOpenStartOffset = tagSnapshotRange.SnapshotRange.EndOffset;
                            }
                        }
                    }

                    // Add/merge spans in intra-text spacer tag ranges
                    if ((nextSpacerRangeStart != -1) && (nextSpacerRangeStart < offset))
                    {
                        // Track the index last lastModified sequenced run
                        int lastModifiedSequencedRunIndex = -1;
                        // Spacers starting before the stretch end are inserted at their start
                        // offset. The hint stays -1 here, so each insertion finds its position by
                        // binary search.
                        while ((nextSpacerRangeStart != -1) && (nextSpacerRangeStart < offset))
                        {
                            // Add or merge the next text span sequenced run
                            MergeSequencedRun(sequencedRuns, lastModifiedSequencedRunIndex, nextSpacerRangeStart, intraTextSpacerTagRanges[intraTextSpacerTagRangeIndex]);

                            nextSpacerRangeStart = ((intraTextSpacerTagRanges != null) && (++intraTextSpacerTagRangeIndex < intraTextSpacerTagRanges.Count) ? intraTextSpacerTagRanges[intraTextSpacerTagRangeIndex].SnapshotRange.StartOffset : -1);
                        }
                    }
                }
            }

            // Check if another spacer intru-text is next
            if ((nextSpacerRangeStart != -1) && (nextSpacerRangeStart == offset))
            {
                // Track the index last lastModified sequenced run
                int lastModifiedSequencedRunIndex = -1;
                // After the walk, spacers starting exactly at the final offset are added. The loop
                // above only takes starts strictly before offset, so without this step a spacer at
                // the very end would be lost.
                while ((nextSpacerRangeStart != -1) && (nextSpacerRangeStart == offset))
                {
                    // Add or merge the next text span sequenced run
                    MergeSequencedRun(sequencedRuns, lastModifiedSequencedRunIndex, nextSpacerRangeStart, intraTextSpacerTagRanges[intraTextSpacerTagRangeIndex]);

                    nextSpacerRangeStart = ((intraTextSpacerTagRanges != null) && (++intraTextSpacerTagRangeIndex < intraTextSpacerTagRanges.Count) ? intraTextSpacerTagRanges[intraTextSpacerTagRangeIndex].SnapshotRange.StartOffset : -1);
                }
            }

            // Merge adjacent runs
            for (int index = (sequencedRuns.Count - 1); index > 0; index--)
                if (sequencedRuns[index - 1].CombineIfAdjacent(sequencedRuns[index]))
                    sequencedRuns.RemoveAt(index);

            // Runs were combined from the back, so RemoveAt never shifts an index still to be
            // visited, and a run merged into its predecessor can merge again with the run before
            // that.
            return sequencedRuns;
        }

        /// <summary>
        /// Lays snapshotRange with style over a run collection ordered by offset. It returns the
        /// index of the last run it created or merged, or -1, and CreateSequencedRuns passes that
        /// value back as lastModifiedIndex. Runs that straddle the range edges are split, runs
        /// inside the range take the style through Merge, and gaps inside the range get new
        /// SequencedStyleRuns, so the order by offset is kept.
        /// </summary>
        private static int MergeSequencedRun(SequencedRunCollection sequencedRuns, int lastModifiedIndex, TextSnapshotRange snapshotRange, IHighlightingStyle style, bool mergeAbove)
        {
            int result = -1;

            // Determine the index to start from
            int startIndex = -1;
            if ((lastModifiedIndex >= 0) && (lastModifiedIndex < sequencedRuns.Count))
            {
                // The hint is used only when the range begins at or after the last modified run's
                // end and no later than the following run's start, which holds for tags arriving
                // in ascending order; otherwise startIndex stays -1 and a binary search follows.
                if (snapshotRange.StartOffset >= sequencedRuns[lastModifiedIndex].TextRange.EndOffset)
                {
                    // When the last modified run is also the final run, startIndex equals Count
                    // and the whole range is appended by the else branch below.
                    if (lastModifiedIndex + 1 == sequencedRuns.Count)
                        startIndex = sequencedRuns.Count;
                    else if (lastModifiedIndex + 1 < sequencedRuns.Count)
                    {
                        if (snapshotRange.StartOffset <= sequencedRuns[lastModifiedIndex + 1].TextRange.StartOffset)
                            startIndex = lastModifiedIndex + 1;
                    }
                }
            }

            if (startIndex == -1)
            {
                startIndex = sequencedRuns.BinarySearch(snapshotRange.StartOffset);
                // A negative result is the complement of the insertion point, so ~ turns it into
                // the index where a run starting at this offset belongs.
                if (startIndex < 0)
                    startIndex = ~startIndex;
            }

            if (startIndex < sequencedRuns.Count)
            {
                // First pass: runs are split at the range start and the range end so that run
                // boundaries line up with the range edges before any style is merged.
                for (int i = startIndex; i < sequencedRuns.Count; i++)
                {
                    ISequencedRun sequencedRun = sequencedRuns[i];
                    if (snapshotRange.EndOffset <= sequencedRun.TextRange.StartOffset)
                        break;

                    if (sequencedRun.TextRange.OverlapsWith(snapshotRange))
                    {
                        // Split from the left, if needed
                        if (snapshotRange.StartOffset > sequencedRun.TextRange.StartOffset)
                        {
                            // The part after the split point is inserted right after, so the loop
                            // visits it next and may split it again at the range end.
                            sequencedRuns.Insert(i + 1, sequencedRun.Split(snapshotRange.StartOffset));
                            result = i + 1;
                        }
                        else if (sequencedRun.TextRange.Contains(snapshotRange.EndOffset))
                        {
                            // Split from the right, if needed
                            sequencedRuns.Insert(i + 1, sequencedRun.Split(snapshotRange.EndOffset));
                            result = i + 1;
                        }
                    }
                }

                // Second pass: offset walks the range from its start, filling each gap before a
                // run with a new style run and merging the style into each run the range overlaps.
                // Example: after splitting, runs [0,5), [5,10), [20,25), [25,30) and range [5,25)
                // give a merge into [5,10), a new run [10,20), a merge into [20,25), and a stop at
                // [25,30).
                int offset = snapshotRange.StartOffset;
                for (int i = startIndex; i < sequencedRuns.Count; i++)
                {
                    ISequencedRun sequencedRun = sequencedRuns[i];
                    if (offset < sequencedRun.TextRange.StartOffset)
                    {
                        // Add a new run in front of the existing run
                        if (snapshotRange.EndOffset < sequencedRun.TextRange.StartOffset)
                        {
                            // The range ends before this run, so one new run covers the rest of
                            // the range and nothing further can overlap.
                            sequencedRuns.Insert(i, new SequencedStyleRun(new TextSnapshotRange(snapshotRange.Snapshot, offset, snapshotRange.EndOffset), snapshotRange, style));
                            result = i;
                            offset = snapshotRange.EndOffset;
                            break;
                        }
                        else
                        {
                            // The gap ends where this run starts. After the insertion the loop's
                            // next index is this same run, which is then merged.
                            sequencedRuns.Insert(i, new SequencedStyleRun(new TextSnapshotRange(snapshotRange.Snapshot, offset, sequencedRun.TextRange.StartOffset), snapshotRange, style));
                            result = i;
                            offset = sequencedRun.TextRange.StartOffset;
                        }
                    }
                    else
                    {
                        // Offset moves past the run before the break test, so a run met after the
                        // range has ended leaves offset beyond the range end and no trailing run
                        // is added.
                        offset = sequencedRun.TextRange.EndOffset;
                        if (snapshotRange.EndOffset <= sequencedRun.TextRange.StartOffset)
                            break;

                        if (sequencedRun.TextRange.OverlapsWith(snapshotRange))
                        {
                            // hadBorder records the state before merging, so SourceTextRange is
                            // replaced only when this merge gives the run a border.
                            bool hadBorder = sequencedRun.HasBorder;
                            sequencedRun.Merge(style, mergeAbove);
                            result = i;

                            // Ensure the source text range is the whole merged range (useful for measuring tokens that span multiple matches)
                            if ((!hadBorder) && (sequencedRun.HasBorder != hadBorder))
                                sequencedRun.SourceTextRange = snapshotRange;
                        }
                    }
                }

                // Any part of the range past the last existing run becomes a trailing run.
                if (offset < snapshotRange.EndOffset)
                {
                    // Add a new run at the end of the run
                    sequencedRuns.Add(new SequencedStyleRun(new TextSnapshotRange(snapshotRange.Snapshot, offset, snapshotRange.EndOffset), snapshotRange, style));
                    result = sequencedRuns.Count - 1;
                }
            }
            else
            {
                // No run sits at or after the insertion point, so the whole range is appended as a
                // single run.
                sequencedRuns.Add(new SequencedStyleRun(snapshotRange, snapshotRange, style));
                result = sequencedRuns.Count - 1;
            }

            return result;
        }

        /// <summary>
        /// Inserts a SequencedSpacerRun at a single offset, using the same hint and binary search
        /// as the style overload, and returns the spacer's index. A spacer at or before a run's
        /// start goes in front of that run. A spacer falling inside a run splits the run so the
        /// spacer sits between the two parts; otherwise it is appended.
        /// </summary>
        private static int MergeSequencedRun(SequencedRunCollection sequencedRuns, int lastModifiedIndex, int offset, TagSnapshotRange<IIntraTextSpacerTag> tagRange)
        {
            int result = -1;

            // Determine the index to start from
            int startIndex = -1;
            if ((lastModifiedIndex >= 0) && (lastModifiedIndex < sequencedRuns.Count))
            {
                if (offset >= sequencedRuns[lastModifiedIndex].TextRange.EndOffset)
                {
                    if (lastModifiedIndex + 1 == sequencedRuns.Count)
                        startIndex = sequencedRuns.Count;
                    else if (lastModifiedIndex + 1 < sequencedRuns.Count)
                    {
                        if (offset <= sequencedRuns[lastModifiedIndex + 1].TextRange.StartOffset)
                            startIndex = lastModifiedIndex + 1;
                    }
                }
            }

            if (startIndex == -1)
            {
                startIndex = sequencedRuns.BinarySearch(offset);
                if (startIndex < 0)
                    startIndex = ~startIndex;
            }

            if (startIndex < sequencedRuns.Count)
            {
                for (int i = startIndex; i < sequencedRuns.Count; i++)
                {
                    ISequencedRun sequencedRun = sequencedRuns[i];
                    if (offset <= sequencedRun.TextRange.StartOffset)
                    {
                        sequencedRuns.Insert(i, new SequencedSpacerRun(offset, tagRange));
                        result = i;
                        return result;
                    }

                    if (offset < sequencedRun.TextRange.EndOffset)
                    {
                        // Example: a run [10,20) and a spacer at 14 become [10,14), the spacer and
                        // [14,20), and the returned index points at the spacer.
                        ISequencedRun splitSequencedRun = sequencedRun.Split(offset);
                        sequencedRuns.Insert(i + 1, new SequencedSpacerRun(offset, tagRange));
                        sequencedRuns.Insert(i + 2, splitSequencedRun);
                        result = i + 1;
                        return result;
                    }
                }
            }

            // This is reached when startIndex is past the end or when every run ends at or before
            // offset.
            sequencedRuns.Add(new SequencedSpacerRun(offset, tagRange));
            result = sequencedRuns.Count - 1;

            return result;
        }

        /// <summary>
        /// Builds the layout group for one text range: it collects collapsed ranges and spacer
        /// tags, builds both run collections, then formats the text into one or more lines at the
        /// given viewport width. It returns null when the editor has no rendering cache or no cache
        /// data for this view, and that check comes only after the spacer tags are gathered.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public static TextViewLineLayoutGroup CreateLayoutGroup(ITextView view, ITagAggregator<IClassificationTag> classificationTagAggregator, ITagAggregator<IIntraTextSpacerTag> intraTextSpacerTagAggregator, TextRange textRange, double viewportWidth)
        {
            TextSnapshotRange snapshotRange = new TextSnapshotRange(view.CurrentSnapshot, textRange);
            NormalizedTextSnapshotRangeCollection collapsedRanges = null;
            ICollapsedRegionManager collapsedRegionManager = view.CollapsedRegionManager;
            if (collapsedRegionManager != null)
                collapsedRanges = collapsedRegionManager.GetCollapsedRanges(snapshotRange);
            // The desired range reaches one character past textRange, so runs and tags also cover
            // the position just after its end; spacer starts are still filtered against the
            // shorter snapshotRange.
            TextSnapshotRange desiredSnapshotRange = new TextSnapshotRange(view.CurrentSnapshot, textRange.StartOffset, textRange.EndOffset + 1);

            // Spacers are first queried only over the expanded parts, so spacers inside collapsed
            // text are not picked up by this query.
            NormalizedTextSnapshotRangeCollection expandedRanges = (collapsedRanges != null ? collapsedRanges.GetInverse(desiredSnapshotRange) : new NormalizedTextSnapshotRangeCollection(desiredSnapshotRange));

            List<TagSnapshotRange<IIntraTextSpacerTag>> intraTextSpacerTagRanges = null;
            if (expandedRanges != null)
            {
                IEnumerable<TagSnapshotRange<IIntraTextSpacerTag>> spacerTagRanges = intraTextSpacerTagAggregator.GetTags(expandedRanges, view);
                if (spacerTagRanges != null)
                {
                    foreach (TagSnapshotRange<IIntraTextSpacerTag> spacerTagRange in spacerTagRanges)
                    {
                        // Only spacers that start inside the original range are kept, and Contains
                        // stops the same tag range from being added twice.
                        if (snapshotRange.IntersectsWith(spacerTagRange.SnapshotRange.StartOffset))
                        {
                            if (intraTextSpacerTagRanges == null)
                                intraTextSpacerTagRanges = new List<TagSnapshotRange<IIntraTextSpacerTag>>();
                            if (!intraTextSpacerTagRanges.Contains(spacerTagRange))
                                intraTextSpacerTagRanges.Add(spacerTagRange);
                        }
                    }

                    if (collapsedRanges != null)
                    {
                        foreach (TextSnapshotRange collapsedRange in collapsedRanges)
                        {
                            // Each collapsed range is queried over its first character, and only
                            // the first spacer covering exactly that range is kept;
                            // CreateSequencedRuns attaches such a spacer to the collapsed run
                            // instead of inserting it on its own.
                            spacerTagRanges = intraTextSpacerTagAggregator.GetTags(new NormalizedTextSnapshotRangeCollection(new TextSnapshotRange(collapsedRange.Snapshot, collapsedRange.StartOffset, collapsedRange.StartOffset + 1)), view);
                            if (spacerTagRanges != null)
                            {
                                foreach (TagSnapshotRange<IIntraTextSpacerTag> spacerTagRange in spacerTagRanges)
                                {
                                    if (spacerTagRange.SnapshotRange == collapsedRange)
                                    {
                                        if (intraTextSpacerTagRanges == null)
                                            intraTextSpacerTagRanges = new List<TagSnapshotRange<IIntraTextSpacerTag>>();
                                        intraTextSpacerTagRanges.Add(spacerTagRange);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // CreateSequencedRuns walks spacers by index in start-offset order, so the two
                    // sources are combined here by sorting, with nulls first. List.Sort is not
                    // stable, so spacers that share a start offset may change their relative
                    // order.
                    if (intraTextSpacerTagRanges != null)
                        intraTextSpacerTagRanges.Sort((left, right) =>
                        {
                            if (left == null)
                            {
                                if (right != null)
                                    return -1;

                                return 0;
                            }

                            if (right == null)
                                return 1;

                            return left.SnapshotRange.StartOffset.CompareTo(right.SnapshotRange.StartOffset);
                        });
                }
            }

            RenderingCache cache = view.SyntaxEditor.RenderingCache;
            if (cache == null)
                return null;

            RenderingCacheData cacheData = cache[view];
            if (cacheData == null)
                return null;

            SequencedRunCollection sequencedRuns = CreateSequencedRuns(view.HighlightingStyleRegistry, classificationTagAggregator, desiredSnapshotRange, collapsedRanges, intraTextSpacerTagRanges);
            SequencedRunCollection sequencedStyleRuns = CreateBackgroundSequencedStyleRuns(sequencedRuns);

            // The value is the width of TabSize spaces in the default run properties; for example,
            // a space 7 wide and a TabSize of 4 give 28, which is handed to the paragraph
            // properties.
            double editorFontSize = cacheData.DefaultTextRunProperties.SpaceSize.Width * view.SyntaxEditor.Document.TabSize;
            TextFormattingParagraphProperties formattingOptions = new TextFormattingParagraphProperties(cacheData.DefaultTextRunProperties, editorFontSize);
            // The height of a default space is passed to the group as extra line space.
            double extraLineSpaceToCompensateForNegativeRunSpacing = cacheData.DefaultTextRunProperties.SpaceSize.Height;

            // The formatting source serves the text and the sequenced runs to the formatter.
            // TotalCharacterDelta lowers the number of positions to format below textRange.Length;
            // for example, a length of 40 with a delta of 12 means formatting stops once offset
            // reaches 28.
            var lineFormattingSource = new TextLineFormattingSource(view, textRange.StartOffset, textRange.Length, sequencedRuns, cacheData);
            var controlChars = lineFormattingSource.ControlChars;
            int totalCharacterDelta = lineFormattingSource.TotalCharacterDelta;
            // A viewport narrower than 1 is raised to 1, and a wrapping width of 0 is passed when
            // word wrap is off.
            double effectiveViewportWidth = Math.Max(1, viewportWidth);
            var wordWrap = (view.ViewLineFormattingOptions.WordWrapMode == WordWrapMode.Word);
            double wrappingWidth = (wordWrap ? effectiveViewportWidth : 0);

            TextFormatter textFormatter = (TextOptions.GetTextFormattingMode(view.VisualElement) == TextFormattingMode.Ideal ? textFormatterIdeal : textFormatterDisplay);
            List<Windows.UI.Xaml.Media.TextFormatting.TextLine> wrappedLines = new List<Windows.UI.Xaml.Media.TextFormatting.TextLine>();
            int offset = 0;
            TextLineBreak textLineBreak = null;
            // Each call formats from offset and carries the previous line's TextLineBreak, so the
            // next wrapped line continues where the last one stopped; offset advances by each
            // line's length until the adjusted length is used up.
            while (offset < textRange.Length - totalCharacterDelta)
            {
                var wrappedLine = textFormatter.FormatLine(
                    lineFormattingSource,
                    offset,
                    wrappingWidth,
                    formattingOptions,
                    textLineBreak);
                wrappedLines.Add(wrappedLine);
                textLineBreak = wrappedLine.GetTextLineBreak();
                offset += wrappedLine.Length;
            }

            // When there is nothing to format, one line is still formatted at offset 0 with no
            // break, so the group always holds at least one line.
            if (wrappedLines.Count == 0)
            {
                // If the text is completely styled out, we need at least 1 line even if
                // there is no text
                var wrappedLine = textFormatter.FormatLine(
                    lineFormattingSource,
                    offset,
                    wrappingWidth,
                    formattingOptions,
                    null);

                wrappedLines.Add(wrappedLine);
            }

            // The group receives the editor font size, every wrapped line, only the background and
            // border runs, and the control characters reported by the formatting source.
            TextViewLineLayoutGroup result = new TextViewLineLayoutGroup(
                view.SyntaxEditor.FontSize,
                extraLineSpaceToCompensateForNegativeRunSpacing,
                textRange,
                wrappedLines,
                sequencedStyleRuns,
                controlChars);

            return result;
        }
    }
}
