/*
 * Edits a rule's text in two text boxes: the leading header statement lines go in an upper box
 * that can be hidden, the rest in the code box, and Text joins them back. Find, replace and line
 * highlighting work on offsets in the joined Text, and SelectInText maps each offset onto one box.
 * Edits set the modified flag except while Text is being set; setting Text or calling SaveDocument
 * clears it. Each change of the flag updates the title's star and raises
 * DocumentIsModifiedChanged. Ctrl+F and F3 are turned into the find events.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using iLogic.Properties;

namespace Autodesk.iLogic.RuleEditor
{
	/// <summary>
	/// The rule's code editor.
	/// </summary>
	internal partial class RuleEditorControl : UserControl
	{
		/// <summary>
		/// A non-blank line is a header line only when it starts with one of these words followed
		/// by a space, compared without regard to case.
		/// </summary>
		private static readonly string[] s_headerKeywords = { "Option", "Imports", "AddReference", "AddVbRule", "AddVbFile", "AddResources" };

		/// <summary>
		/// The box that selection, replacement and focus act on; it starts as the code box and
		/// falls back to it.
		/// </summary>
		private TextBox m_activeBox;
		private bool m_isModified;
		/// <summary>
		/// True while Text's setter fills the boxes, so their TextChanged handlers do not mark the
		/// rule modified.
		/// </summary>
		private bool m_loading;
		private string m_documentTitle;

		internal RuleEditorControl()
		{
			InitializeComponent();
			m_activeBox = m_codeBox;
			// A new editor has no search of the Search tab to repeat yet.
			ControlKeyHandler.InOldFindMode = false;
		}

		/// <summary>
		/// Raised when the text was changed after it was set or saved, and when it is saved.
		/// </summary>
		internal event EventHandler DocumentIsModifiedChanged;

		/// <summary>Ctrl+F, and F3 before a search was made.</summary>
		internal event EventHandler FindCommand;

		/// <summary>F3 after a search was made, to repeat it.</summary>
		internal event EventHandler FindNextCommand;

		public override string Text
		{
			get { return HeaderText + m_codeBox.Text; }
			set
			{
				value = value ?? string.Empty;
				// For "Imports System\r\nx = 1", HeaderLength is 16, the length up to and
				// including the first "\n", so the header box gets "Imports System\r\n" and the
				// code box gets "x = 1".
				int headerLength = HeaderLength(value);
				m_loading = true;
				try
				{
					m_headerBox.Text = value.Substring(0, headerLength);
					m_codeBox.Text = value.Substring(headerLength);
				}
				finally
				{
					m_loading = false;
				}
				m_activeBox = m_codeBox;
				// Loading new text clears the modified flag, which raises
				// DocumentIsModifiedChanged if the flag was set.
				IsModified = false;
			}
		}

		internal string SelectedText
		{
			get { return m_activeBox.SelectedText; }
			set { m_activeBox.SelectedText = value; }
		}

		internal bool HasText
		{
			get { return !string.IsNullOrWhiteSpace(Text); }
		}

		internal string DocumentTitle
		{
			get { return m_documentTitle; }
			set
			{
				m_documentTitle = value;
				UpdateTitle();
			}
		}

		private bool IsModified
		{
			get { return m_isModified; }
			set
			{
				// Only a real change updates the title and raises the event.
				if (m_isModified == value)
					return;
				m_isModified = value;
				UpdateTitle();
				DocumentIsModifiedChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		private bool HeaderIsVisible
		{
			get { return m_headerButton.Checked; }
			set
			{
				m_headerButton.Checked = value;
				m_headerBox.Visible = value;
				m_splitter.Visible = value;
				// When the header is hidden, edits are sent to the code box so that nothing acts
				// on a hidden box.
				if (!value)
					m_activeBox = m_codeBox;
			}
		}

		private string HeaderText
		{
			get
			{
				string header = m_headerBox.Text;
				// An empty header stays empty, so for a rule without header statements Text equals
				// the code box's text; otherwise a line break is added so the code always starts
				// on a new line.
				return header.Length == 0 || header.EndsWith("\n", StringComparison.Ordinal) ? header : header + Environment.NewLine;
			}
		}

		internal int SelectionStartInText
		{
			// Converts the caret of the active box to an offset in Text: a header offset is used
			// as it is, and a code offset is shifted by the header's length.
			get { return m_activeBox == m_headerBox ? m_headerBox.SelectionStart : HeaderText.Length + m_codeBox.SelectionStart; }
		}

		/// <summary>Marks the text as saved.</summary>
		internal void SaveDocument()
		{
			IsModified = false;
		}

		/// <summary>Puts the caret at the start of the zero-based line of Text.</summary>
		internal void HiliteInit(int line)
		{
			// Counts '\n' characters from the start. A line number past the last line puts the
			// caret at the start of the last line, and 0 or less puts it at offset 0.
			string text = Text;
			int index = 0;
			for (int i = 0; i < line; i++)
			{
				int lineBreak = text.IndexOf('\n', index);
				if (lineBreak < 0)
					break;
				index = lineBreak + 1;
			}
			SelectInText(index, 0);
		}

		internal void SaveEditorState()
		{
			Settings.Default.RuleEditorHeaderHeight = m_headerBox.Height;
		}

		internal void RestoreEditorState()
		{
			int height = Settings.Default.RuleEditorHeaderHeight;
			// A stored height of 0 or less counts as unset and keeps the designer's height.
			if (height > 0)
				m_headerBox.Height = height;
		}

		internal void RestoreHeaderEditorIsVisibleDefaultState()
		{
			HeaderIsVisible = Settings.Default.RuleEditorHeaderIsVisible;
		}

		/// <summary>
		/// Selects the next match after the selection (or the one before it), going round at the
		/// end of the text; calls notFound when the text has no match.
		/// </summary>
		internal void FindNext(string findText, bool matchCase, bool wholeWord, bool reverse, Action notFound)
		{
			if (!SelectNext(FindRegex(findText, matchCase, wholeWord), reverse))
				notFound();
		}

		/// <summary>Replaces the selection if it is a match, then selects the next match.</summary>
		internal void Replace(string findText, string replaceText, bool matchCase, bool wholeWord, bool reverse)
		{
			Regex regex = FindRegex(findText, matchCase, wholeWord);
			int start = SelectionStartInText;
			Match match = regex.Match(Text, start);
			// The selection is replaced only when a match starts exactly at the selection start
			// and has the same length, so with nothing selected Replace only finds the next match.
			if (match.Success && match.Index == start && match.Length == m_activeBox.SelectionLength)
			{
				m_activeBox.SelectedText = replaceText;
				// The caret goes back to the start of the new text, so the backward search, which
				// looks for matches before the start, skips it.
				if (reverse)
					SelectInText(start, 0);
			}
			SelectNext(regex, reverse);
		}

		/// <summary>Replaces every match and returns their count; calls notFound when there is none.</summary>
		internal int ReplaceAll(string findText, string replaceText, bool matchCase, bool wholeWord, Action notFound)
		{
			Regex regex = FindRegex(findText, matchCase, wholeWord);
			int count = 0;
			// Each box is searched on its own, so no match spans both boxes. A box's text is set
			// only when it had a match, which keeps unchanged boxes from raising TextChanged and
			// marking the rule modified.
			foreach (TextBox box in new[] { m_headerBox, m_codeBox })
			{
				int boxCount = 0;
				string replaced = regex.Replace(box.Text, m => { boxCount++; return replaceText; });
				if (boxCount > 0)
					box.Text = replaced;
				count += boxCount;
			}
			if (count == 0)
				notFound();
			return count;
		}

		internal static Regex FindRegex(string findText, bool matchCase, bool wholeWord)
		{
			// The escape makes the find text match literally. Whole-word mode requires no word
			// character just before or after the match, which also works when the text starts or
			// ends with punctuation, unlike \b.
			string pattern = Regex.Escape(findText);
			if (wholeWord)
				pattern = @"(?<!\w)" + pattern + @"(?!\w)";
			return new Regex(pattern, matchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
		}

		private bool SelectNext(Regex regex, bool reverse)
		{
			Match[] matches = regex.Matches(Text).Cast<Match>().ToArray();
			if (matches.Length == 0)
				return false;
			int start = SelectionStartInText;
			int end = start + m_activeBox.SelectionLength;
			// Forward takes the first match starting at or after the selection's end; reverse
			// takes the last match starting before the selection's start. When there is none, the
			// search wraps round: with matches at 5 and 20 and 20 selected with length 3, forward
			// finds nothing from 23 and selects 5.
			Match match = reverse
				? matches.LastOrDefault(m => m.Index < start) ?? matches.Last()
				: matches.FirstOrDefault(m => m.Index >= end) ?? matches.First();
			SelectInText(match.Index, match.Length);
			return true;
		}

		private void SelectInText(int start, int length)
		{
			int headerLength = HeaderText.Length;
			TextBox box = m_codeBox;
			// Offsets inside the header go to the header box, which is shown first; later offsets
			// are moved into the code box by subtracting the header length.
			if (start < headerLength)
			{
				box = m_headerBox;
				HeaderIsVisible = true;
			}
			else
				start -= headerLength;
			box.Select(start, length);
			box.ScrollToCaret();
			m_activeBox = box;
			// Setting ActiveControl moves focus inside this control to the chosen box.
			ActiveControl = box;
		}

		private static int HeaderLength(string text)
		{
			int headerLength = 0;
			int lineStart = 0;
			while (lineStart < text.Length)
			{
				int lineBreak = text.IndexOf('\n', lineStart);
				int lineEnd = lineBreak < 0 ? text.Length : lineBreak + 1;
				string line = text.Substring(lineStart, lineEnd - lineStart).Trim();
				// Blank lines do not end the header, but a blank line is kept in it only when a
				// header line follows, because headerLength moves only on header lines.
				if (line.Length > 0)
				{
					// The first other non-blank line ends the header, so text that starts with
					// none of these keywords gives 0 and goes entirely to the code box.
					if (!s_headerKeywords.Any(k => line.StartsWith(k + " ", StringComparison.OrdinalIgnoreCase)))
						break;
					headerLength = lineEnd;
				}
				lineStart = lineEnd;
			}
			return headerLength;
		}

		private void UpdateTitle()
		{
			m_titleLabel.Text = m_isModified ? m_documentTitle + " *" : m_documentTitle;
		}

		private void Box_TextChanged(object sender, EventArgs e)
		{
			if (!m_loading)
				IsModified = true;
		}

		private void Box_Enter(object sender, EventArgs e)
		{
			m_activeBox = (TextBox)sender;
		}

		private void HeaderButton_Click(object sender, EventArgs e)
		{
			// The button is CheckOnClick, so Checked has already flipped; the choice is also
			// stored as the default that RestoreHeaderEditorIsVisibleDefaultState reads.
			HeaderIsVisible = m_headerButton.Checked;
			Settings.Default.RuleEditorHeaderIsVisible = HeaderIsVisible;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			// Focus given to the user control is passed on to the box that was active last.
			m_activeBox.Focus();
		}

		protected override void OnContextMenuStripChanged(EventArgs e)
		{
			m_headerBox.ContextMenuStrip = ContextMenuStrip;
			m_codeBox.ContextMenuStrip = ContextMenuStrip;
			// Mono's text box shows its own menu instead while it has one.
			m_headerBox.ContextMenu = null;
			m_codeBox.ContextMenu = null;
			base.OnContextMenuStripChanged(e);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// && binds tighter than ||, so only F3 depends on the mode: it acts like Ctrl+F until
			// InOldFindMode is set. Handled keys return true, so the boxes never receive them.
			if (keyData == (Keys.Control | Keys.F) || keyData == Keys.F3 && !ControlKeyHandler.InOldFindMode)
			{
				FindCommand?.Invoke(this, EventArgs.Empty);
				return true;
			}
			if (keyData == Keys.F3)
			{
				FindNextCommand?.Invoke(this, EventArgs.Empty);
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
