/*
 * Static helpers that hold a text control to a BaseCondition. HandledKeyPress vets one keystroke,
 * while FindInsert and InsertText work on edits seen only as a new text: the first recovers the
 * replaced span and its replacement, and the second replays that replacement character by
 * character through the condition.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace DorbeVex.UI.ValidatorControls
{
	/// <summary>
	/// Summary description for FilterCharProvider.
	/// </summary>
	internal class FilterCharProvider
	{
		internal static void HandledKeyPress(string oldText, int selectionStart, int selectionLength, KeyPressEventArgs e, BaseCondition condition)
		{
			if (condition == null)
				return;
			bool isValidKeyChar = condition.IsValidChar(e.KeyChar);

			// Control characters such as backspace and Enter are never blocked here, whatever
			// IsValidChar returned.
			if (!char.IsControl(e.KeyChar))
			{
				if (!isValidKeyChar)
				{
					e.Handled = true;
				}
				else
				{
					string newText = oldText.Substring(0, selectionStart) +
						e.KeyChar +
						oldText.Substring(selectionStart + selectionLength);
					bool isValidText = condition.IsValidString(newText);
					if (!isValidText)
						e.Handled = true;
				}
			}
		}

		internal static void FindInsert(string oldText, string newText, out int selectionStart, out int selectionLength, out string insertText)
		{
			// Scans from the front for the first differing index, then from the back for the last
			// one; old 'abcd' and new 'abXYd' give start 2, length 1 and insert text 'XY'.
			int i = 0;
			for (; i < oldText.Length; i++)
			{
				if (i == newText.Length ||
					oldText[i] != newText[i])
					break;
			}
			int j = oldText.Length - 1;
			for (; j >= i; j--)
			{
				if (newText.Length - oldText.Length + j < i ||
					oldText[j] != newText[newText.Length - oldText.Length + j])
					break;
			}
			selectionStart = i;
			selectionLength = j - i + 1;
			insertText = newText.Substring(selectionStart, newText.Length - oldText.Length + selectionLength);
		}

		internal static string InsertText(
			string oldText,
			string insertText,
			int selectionStart,
			int selectionLength,
			BaseCondition condition,
			out bool skipChars
			)
		{
			skipChars = false;
			if (condition == null)
				return oldText.Substring(0, selectionStart) + insertText + oldText.Substring(selectionStart + selectionLength);
			string tail = oldText.Substring(selectionStart + selectionLength);
			System.Text.StringBuilder sb = new System.Text.StringBuilder(oldText.Length + insertText.Length);
			sb.Append(oldText.Substring(0, selectionStart));

			foreach (char c in insertText)
			{
				// Each character is checked in context: with a maximum length of 5, inserting
				// 'xyz' at the end of 'abc' keeps 'x' and 'y', drops 'z' and sets skipChars.
				if (
					condition.IsValidChar(c) &&
					condition.IsValidString(sb.ToString() + c + tail)
					)
					sb.Append(c);
				else
					skipChars = true;
			}

			sb.Append(tail);
			return sb.ToString();
		}

		public FilterCharProvider()
		{}
	}
}
