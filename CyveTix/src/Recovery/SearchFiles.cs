/*
 * Collects file search criteria and turns them into both a readable description and a Filter. The
 * criteria are a name part, a file type, a size with a comparison, and a latest date. Any change
 * to a text box or combo box, a validation, or the SelectedDate setter reruns
 * UpdateDescriptionText. That method rebuilds both outputs from the controls and raises
 * ChangedFilter, so listeners can then read FilterDescription and SearchFilter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DorbeVex.UI.ValidatorControls;
using SOSLibrary.SosClasses;
using DorbeVex;
using Common = DorbeVex.Common;

namespace CyveTix.Recovery
{
	public partial class SearchFiles : UserControl
	{
		private string				_filterDescription	= String.Empty;
		private Color				_foreColor			= SystemColors.ControlText;
		private Filter			_searchFilter		= new Filter();
		public event EventHandler	ChangedFilter;

		/// <summary>
		/// 2999-12-31 serves as "no date chosen": the description shows the any-date text for it,
		/// while the filter still uses it as LastDate.
		/// </summary>
		private DateTime selectedDate = new DateTime(2999, 12, 31);

		public SearchFiles()
		{
			InitializeComponent();
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor,true);
			this.BackColor = Color.FromArgb(0,0,0,0);   // Transparent

			FilesTypes.FillComboBoxByFilesTypes(cmbType);
			// A comparison item must be selected before the first rebuild. Once size text is
			// present, the size switches throw NotSupportedException for anything other than "=",
			// ">" or "<".
			cmbCompare.SelectedIndex = 2;
			UpdateDescriptionText(new object(), new EventArgs());
		}
		private void UpdateDescriptionText(object sender, EventArgs e) {
			FileTypeWrapper ftw = (FileTypeWrapper)cmbType.SelectedItem;

			string sizeDescription;
			if (txtSize.Text.Length == 0) {
				sizeDescription = Common.Resources.SearchFiles_SizeAny;
			} else {
				// Matches on the item text itself, so the entries loaded from resources must be
				// exactly these three symbols.
				switch (cmbCompare.SelectedItem as string) {
					case "=":
						sizeDescription = string.Format(Common.Resources.SearchFiles_SizeEqual, txtSize.Text); break;
					case ">":
						sizeDescription = string.Format(Common.Resources.SearchFiles_SizeMore, txtSize.Text); break;
					case "<":
						sizeDescription = string.Format(Common.Resources.SearchFiles_SizeLess, txtSize.Text); break;
					default:
						throw new NotSupportedException();
				}
			}
			string dateDescription;
			// Equality with DateTime.Today matches only a date with no time part; other dates are
			// shown with the "d MMMM yyyy" pattern.
			if (selectedDate == DateTime.Today) {
				dateDescription = Common.Resources.SearchFiles_DateToday;
			} else if (selectedDate == new DateTime(2999, 12, 31)) {
				dateDescription = Common.Resources.SearchFiles_DateAny;
			} else {
				dateDescription = string.Format(Common.Resources.SearchFiles_Date, this.selectedDate.ToString("d MMMM yyyy"));
			}

			// The first entry in the type list is described as any type.
			string fileTypeDescription =
				(this.cmbType.SelectedIndex == 0 ?
					Common.Resources.SearchFiles_TypeFileAny :
					string.Format(Common.Resources.SearchFiles_TypeFile, ftw));

			string filenameDescription =
				(this.txtFilename.Text.Trim().Length == 0 ?
					Common.Resources.SearchFiles_NameFileAny :
					string.Format(Common.Resources.SearchFiles_NameFile, this.txtFilename.Text));

			// Each part is filled in by plain string replacement; if the template lacks a token,
			// that part is simply left out.
			this._filterDescription = Common.Resources.SearchFiles_Description.Replace("{$SIZE}", sizeDescription);
			this._filterDescription = this._filterDescription.Replace("{$DATE}", dateDescription);
			this._filterDescription = this._filterDescription.Replace("{$TYPE}", fileTypeDescription);
			this._filterDescription = this._filterDescription.Replace("{$FILENAME}", filenameDescription);

			// A new Filter is built on every call, so a reference taken earlier from SearchFilter
			// keeps the old criteria.
			this._searchFilter = new Filter();
			this._searchFilter.FileNamePart = this.txtFilename.Text.Trim();
			this._searchFilter.FileType = ftw.FileExt;
			this._searchFilter.FirstDate = new DateTime(1900, 1, 1);
			this._searchFilter.LastDate = this.selectedDate;
			if (txtSize.Text.Length == 0) {
				this._searchFilter.MinSize = 0;
				// No size text means every size, from 0 to long.MaxValue.
				this._searchFilter.MaxSize = long.MaxValue;
			} else {
				// The digit input condition keeps the text to at most 7 digits, so it always fits
				// an int.
				int inputSize = Convert.ToInt32(txtSize.Text);
				switch (cmbCompare.SelectedItem as string) {
					case "=":
						this._searchFilter.MinSize = inputSize;
						this._searchFilter.MaxSize = inputSize;
						break;
					case ">":
						this._searchFilter.MinSize = inputSize;
						this._searchFilter.MaxSize = long.MaxValue;
						break;
					// Subtracting one makes the bound exclusive: input 100 gives MinSize 0 and
					// MaxSize 99, while "=" with 100 gives 100 to 100.
					case "<":
						this._searchFilter.MinSize = 0;
						this._searchFilter.MaxSize = inputSize - 1;
						break;
					default:
						throw new NotSupportedException();
				}
			}

			OnChangedFilter();

			// Repaints any invalidated area right away, after listeners have seen the new filter.
			Update();
		}
		protected virtual void OnChangedFilter() {
			if (this.ChangedFilter != null)
			{
				this.ChangedFilter(this, System.EventArgs.Empty);
			}
		}
		private void lbType_Click(object sender, System.EventArgs e) {
		}

		/// <summary>
		/// TextChanged already triggers a rebuild; validation runs it once more when focus leaves
		/// the box.
		/// </summary>
		private void txtFilename_Validated(object sender, EventArgs e) {
			UpdateDescriptionText(sender, e);
		}

		private void txtSize_Validated(object sender, EventArgs e) {
			UpdateDescriptionText(sender, e);
		}
		public string FilterDescription {
			get {
				return _filterDescription;
			}
		}
		public Filter SearchFilter {
			get {
				return this._searchFilter;
			}
		}

		/// <summary>
		/// Write-only; setting it rebuilds the description and the filter immediately.
		/// </summary>
		public DateTime SelectedDate {
			set {
				this.selectedDate = value;
				this.UpdateDescriptionText(new object(), new EventArgs());
			}
		}

		#region Visual Properties
		/// <summary>
		/// Kept in a field and pushed only to the three labels; the input boxes take their colour
		/// from TextBoxForeColor.
		/// </summary>
		public override Color ForeColor {
			get { return this._foreColor; }
			set {
				this._foreColor = value;
				this.lbFilename.ForeColor = value;
				this.lbType.ForeColor = value;
				this.lbSize.ForeColor = value;
			}
		}
		
		/// <summary>
		/// The getter reads only the filename box, while the setter colours all three inputs.
		/// </summary>
		public Color TextBoxForeColor {
			get { return this.txtFilename.ForeColor; }
			set {
				txtFilename.ForeColor = value;
				cmbType.ForeColor = value;
				txtSize.ForeColor = value;
			}
		}

		/// <summary>
		/// Reads boldness from the filename label alone. The setter gives all three labels a new
		/// font whose arguments are identical apart from the style.
		/// </summary>
		public bool BoldLabels
		{
			get { return this.lbFilename.Font.Bold; }
			set
			{
				if (value)
				{
					this.lbFilename.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
					this.lbSize.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
					this.lbType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
				}
				else
				{
					this.lbFilename.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
					this.lbSize.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
					this.lbType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
				}
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public string SizeTitle {
			get { return lbSize.Text; }
			set { lbSize.Text = value; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public string TypeTitle {
			get { return this.lbType.Text; }
			set { lbType.Text = value; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public string FileNameTitle {
			get { return lbFilename.Text; }
			set { lbFilename.Text = value; }
		}

		#endregion



	}
}
