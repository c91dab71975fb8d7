/*
 * Edits the patterns of a dynamic lexical pattern group as text, one pattern per line. It shows
 * the lexical state's defaults, marked as inherited, where the group leaves a setting unset. The
 * Sort and Split menu items only rewrite the text box. The group bound as DataContext is changed
 * only when OK is clicked, which replaces its patterns with the trimmed, de-duplicated lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.LanguageSerialization;
using System.Windows;
using QuaneniaSoftware.Text.CodeDom;
using System.Text.RegularExpressions;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Dialogs {
	/// <summary>
	/// DynamicLexicalPatternWindow
	/// </summary>
	public partial class DynamicLexicalPatternWindow : Window {
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DynamicLexicalPatternWindow"/> class.
		/// </summary>
		public DynamicLexicalPatternWindow(DynamicLexicalState lexicalState, DynamicLexicalPatternGroup lexicalPatternGroup) {
			if (lexicalState == null)
				throw new ArgumentNullException("lexicalState");
			if (lexicalPatternGroup == null)
				throw new ArgumentNullException("lexicalPatternGroup");

			// Configure the window
			this.DataContext = lexicalPatternGroup;
			this.InitializeComponent();
			// If the group has no key, the state's default is shown with an " (inherited)" suffix,
			// such as "Keyword (inherited)". If both are empty, the text is empty.
			this.classificationTypeKeyTextBlock.Text = (string.IsNullOrEmpty(lexicalPatternGroup.ClassificationTypeKey) ? (!string.IsNullOrEmpty(lexicalState.DefaultClassificationTypeKey) ? lexicalState.DefaultClassificationTypeKey + " (inherited)" : string.Empty) : lexicalPatternGroup.ClassificationTypeKey);
			this.tokenKeyTextBlock.Text = (string.IsNullOrEmpty(lexicalPatternGroup.TokenKey) ? (!string.IsNullOrEmpty(lexicalState.DefaultTokenKey) ? lexicalState.DefaultTokenKey + " (inherited)" : string.Empty) : lexicalPatternGroup.TokenKey);
			// A null CaseSensitivity shows the state's default plus the suffix. The sort handler
			// later reads this text.
			this.caseSensitivityTextBlock.Text = (!lexicalPatternGroup.CaseSensitivity.HasValue ? lexicalState.DefaultCaseSensitivity + " (inherited)" : lexicalPatternGroup.CaseSensitivity.ToString());
			StringBuilder builder = new StringBuilder();
			foreach (string pattern in lexicalPatternGroup.Patterns)
				builder.AppendLine(pattern.Trim());
			this.patternTextBox.Text = builder.ToString();
		}

		private void OnOkButtonClick(object sender, RoutedEventArgs e) {
			// Update the DataContext
			DynamicLexicalPatternGroup vm = this.DataContext as DynamicLexicalPatternGroup;
			// The list is cleared first so that lines deleted in the text box are removed from the
			// group.
			vm.Patterns.Clear();
			// CR and LF are split separately and empty entries are dropped, so "a\r\nb" gives only
			// "a" and "b".
			string[] patterns = this.patternTextBox.Text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			if (patterns != null) {
				foreach (string pattern in patterns) {
					string trimmedPattern = pattern.Trim();
					// Duplicates are removed by exact, case-sensitive comparison, and the first
					// occurrence keeps its position.
					if (!vm.Patterns.Contains(trimmedPattern)) vm.Patterns.Add(trimmedPattern);
				}
			}

			this.DialogResult = true;
			this.Close();
		}

		private void OnSortPatternsMenuItemClick(object sender, RoutedEventArgs e) {
			DynamicLexicalPatternGroup vm = this.DataContext as DynamicLexicalPatternGroup;
			List<string> names = new List<string>();
			// ".+" matches each line, since '.' does not match '\n'. A trailing '\r' is still
			// captured, and the Trim below removes it.
			MatchCollection matches = Regex.Matches(this.patternTextBox.Text, ".+");
			if (matches != null) {
				foreach (Match match in matches) {
					string matchValue = (match.Value ?? string.Empty).Trim();
					if (!string.IsNullOrEmpty(matchValue)) {
						if (!names.Contains(matchValue)) names.Add(matchValue);
					}
				}
			}

			// Both the explicit text and the inherited text begin with the enum name, so
			// "Sensitive (inherited)" also selects Sensitive. Any other text sorts
			// case-insensitively.
			CaseSensitivity caseSensitivity = (this.caseSensitivityTextBlock.Text.StartsWith("Sensitive") ? CaseSensitivity.Sensitive : CaseSensitivity.Insensitive);
			DynamicLexicalPatternGroup.SortStrings(names, caseSensitivity);
			// The box is rebuilt with one name per line, each followed by a newline.
			this.patternTextBox.Text = string.Empty;
			foreach (string name in names)
				this.patternTextBox.AppendText(name + Environment.NewLine);
		}

		private void OnSplitPatternsMenuItemClick(object sender, RoutedEventArgs e) {
			List<string> names = new List<string>();
			// \S+ breaks on any whitespace, so a line such as "if else" becomes two patterns, "if"
			// and "else". Repeats are dropped in first-seen order.
			MatchCollection matches = Regex.Matches(this.patternTextBox.Text, @"\S+");
			if (matches != null) {
				foreach (Match match in matches) {
					string matchValue = (match.Value ?? string.Empty).Trim();
					if (!string.IsNullOrEmpty(matchValue)) {
						if (!names.Contains(matchValue)) names.Add(matchValue);
					}
				}
			}

			this.patternTextBox.Text = string.Empty;
			foreach (string name in names)
				this.patternTextBox.AppendText(name + Environment.NewLine);
		}


	}
}
