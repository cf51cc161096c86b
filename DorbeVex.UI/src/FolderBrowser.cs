/*
 * Shows a folder picker on its own single-threaded-apartment thread while the calling thread waits
 * and keeps handling window messages. Settings are copied into the dialog, and the result is
 * copied back out, under a lock on the instance.
 */
namespace DorbeVex.UI
{
	using System.Windows.Forms;
	using System.Threading;

	public class FolderBrowser
	{
		bool _selected = false;
		bool _showNewFolderButton = true;
		string _description = string.Empty;

		public bool ShowNewFolderButton
		{
			set
			{
				lock (this)
					_showNewFolderButton = value;
			}
		}

		public string Description
		{
			set
			{
				lock (this)
					_description = value;
			}
		}

		string _selectedPath = string.Empty;
		public string SelectedPath
		{
			get
			{
				string ret = string.Empty;
				lock (this)
					ret = _selectedPath;
				return ret;
			}
		}

		public bool ShowDialog()
		{
			Thread t = new Thread(new ThreadStart(ShowFolderBrowserDialog));
			// The folder dialog needs an STA thread, so it gets its own STA thread whatever the
			// caller's apartment state.
			t.SetApartmentState(ApartmentState.STA);
			t.Start();

			// Checks every 300 ms until the dialog thread ends, handling window messages in
			// between so the caller's windows still redraw.
			while (t.IsAlive)
			{
				Application.DoEvents();
				Thread.Sleep(300);
			}

			bool ret = false;
			lock (this)
				ret = _selected;
			return ret;
		}

		void ShowFolderBrowserDialog()
		{
			FolderBrowserDialog f = new FolderBrowserDialog();
			f.Site = null;

			lock (this)
			{
				f.ShowNewFolderButton = _showNewFolderButton;
				if (_description != string.Empty)
					f.Description = _description;
			}

			DialogResult result = f.ShowDialog();

			lock (this)
			{
				if (result == DialogResult.OK)
				{
					_selected = true;
					_selectedPath = f.SelectedPath;
				}
				else
				{
					// _selectedPath is left unchanged here, so SelectedPath still returns any
					// earlier choice.
					_selected = false;
				}
			}
		}
	}
}
