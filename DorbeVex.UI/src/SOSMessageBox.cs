/*
 * Shows a modal message dialog with its own styling. The static Show overloads fill in a default
 * caption, icon and link, then create a new instance and run Show_Instance. Show_Instance ties the
 * dialog to the caller's form and reveals the button panel and icon picture that match the
 * arguments. It measures the message text to size the label, adds an optional link label below it,
 * fits the client area around the content and pins the button panel to the bottom. ShowDialog then
 * returns the DialogResult that the designer code gave to the pressed button.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DorbeVex.Common;

namespace DorbeVex.UI
{
	public class SOSMessageBox : SOSForm
	{
		#region Constants

		/// <summary>
		/// One gap used in several places: between the icon and the text, as padding on the label
		/// size, and around the form's right and bottom edges.
		/// </summary>
		private const int MARGIN = 5;
		/// <summary>
		/// The text's unwrapped width is clamped to the range MIN_TEXT_WIDTH to MAX_TEXT_WIDTH, and
		/// the text is then re-measured with that clamped width as the wrap width.
		/// </summary>
		private const int MAX_TEXT_WIDTH = 585;
		private const int MIN_TEXT_WIDTH = 261;

		#endregion

		#region Fields

		private ColorButton btnOK;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private PictureBox pbInfo;
		private PictureBox pbNotify;
		private PictureBox pbError;
		private Panel pnlHeader;
		private Label lblTitle;
		private ColorButton btnOkCancel_OK;
		private ColorButton btnOkCancel_Cancel;
		private Panel pnlBackground;
		private ColorButton btnAbortRetryIgnore_Ignore;
		private ColorButton btnAbortRetryIgnore_Abort;
		private ColorButton btnAbortRetryIgnore_Retry;
		private ColorButton btnRetryCancel_Cancel;
		private ColorButton btnRetryCancel_Retry;
		private ColorButton btnYesNo_No;
		private ColorButton btnYesNo_Yes;
		private ColorButton btnYesNoCancel_No;
		private ColorButton btnYesNoCancel_Cancel;
		private ColorButton btnYesNoCancel_Yes;
		private PictureBox pbAsterics;
		private Panel pnlOK;
		private SeparatorLine ucSeparatorLine1;
		private PictureBox pcbAsk;
		private Panel pnlOKCancel;
		private SeparatorLine ucSeparatorLine2;
		private Label lblTextMessage;
		private Panel pnlAbortRetryIgnore;
		private SeparatorLine ucSeparatorLine3;
		private Panel pnlRetryCancel;
		private SeparatorLine ucSeparatorLine4;
		private Panel pnlYesNo;
		private SeparatorLine ucSeparatorLine5;
		private Panel pnlYesNoCancel;
		private SeparatorLine ucSeparatorLine6;
		private LinkLabel lnkLabel;

		#endregion

		#region Constructors (1)

		protected SOSMessageBox()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This is only a starting height; Show_Instance later sets ClientSize from the
			// measured content.
			Height = 132;
		}

		#endregion

		#region Methods

		private void pnlHeader_MouseDown(object sender, MouseEventArgs e)
		{
			// Both the header panel and the title label pass the form's handle to MoveWindow on
			// mouse down.
			MoveWindow.HandlerMouseDown(Handle);
		}

		private void lblTitle_MouseDown(object sender, MouseEventArgs e)
		{
			MoveWindow.HandlerMouseDown(Handle);
		}

		public static DialogResult Show(ContainerControl caller, string textMessage)
		{
			// Uses the application caption from Settings, a single OK button and the Asterisk
			// icon.
			return Show(caller, textMessage, Settings.Application.ApplicationCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		public static DialogResult Show(ContainerControl caller, string textMessage, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Show(caller, textMessage, Settings.Application.ApplicationCaption, buttons, icon);
		}

		public static DialogResult Show(ContainerControl caller, string textMessage, string textCaption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Show(caller, textMessage, textCaption, buttons, icon, string.Empty, null);
		}

		public static DialogResult Show(ContainerControl caller, string textMessage, string textCaption, MessageBoxButtons buttons, MessageBoxIcon icon, string linkText, LinkLabelLinkClickedEventHandler clickHandler)
		{
			// Each call builds a new form, so link handlers and visibility changes from one call
			// never carry over to the next.
			SOSMessageBox msgBox = new SOSMessageBox();
			return msgBox.Show_Instance(caller, textMessage, textCaption, buttons, icon, linkText, clickHandler);
		}

		private DialogResult Show_Instance(ContainerControl caller, string textMessage, string textCaption, MessageBoxButtons buttons, MessageBoxIcon icon, string linkText, LinkLabelLinkClickedEventHandler clickHandler)
		{
			// With a caller, the dialog becomes owned by that form, or by the form that contains
			// it. With no caller, the taskbar entry is turned back on, because the designer code
			// turns it off.
			if (caller != null)
			{
				Form frm = caller as Form ?? caller.ParentForm;
				if (frm != null)
					frm.AddOwnedForm(this);
			}
			else
				ShowInTaskbar = true;

			TitleText = textCaption;

			lblTextMessage.Text = textMessage;

			Panel pnlButtons = null;
			switch (buttons)
			{
				case MessageBoxButtons.AbortRetryIgnore:
					pnlButtons = pnlAbortRetryIgnore;
					break;
				case MessageBoxButtons.OK:
					pnlButtons = pnlOK;
					break;
				case MessageBoxButtons.OKCancel:
					pnlButtons = pnlOKCancel;
					break;
				case MessageBoxButtons.RetryCancel:
					pnlButtons = pnlRetryCancel;
					break;
				case MessageBoxButtons.YesNo:
					pnlButtons = pnlYesNo;
					break;
				case MessageBoxButtons.YesNoCancel:
					pnlButtons = pnlYesNoCancel;
					break;
			}
			// Each panel's visibility comes from the resource file; only the selected panel is
			// turned on here.
			pnlButtons.Visible = true;

			PictureBox pbSign = null;
			switch (icon)
			{
				case MessageBoxIcon.Asterisk:
					pbSign = pbInfo;
					break;
				case MessageBoxIcon.Hand:
					pbSign = pbError;
					break;
				case MessageBoxIcon.Exclamation:
					pbSign = pbNotify;
					break;
				case MessageBoxIcon.Question:
					pbSign = pcbAsk;
					break;
			}

			int signHeight;
			// With no icon the text starts at the left margin, and signHeight of zero lets the
			// text alone decide the label height.
			if (icon == MessageBoxIcon.None)
			{
				lblTextMessage.Left = MARGIN;
				signHeight = 0;
			}
			else
			{
				pbSign.Visible = true;
				lblTextMessage.Left = pbSign.Right + MARGIN;
				signHeight = pbSign.Height;
			}

			Graphics graph = lblTextMessage.CreateGraphics();
			SizeF sizeF = graph.MeasureString(lblTextMessage.Text, lblTextMessage.Font);
			// Example: text 900 px wide unwrapped is clamped to a 585 px wrap width and grows
			// taller; text 100 px wide is given 261 px and stays on one line.
			sizeF = graph.MeasureString(lblTextMessage.Text, lblTextMessage.Font, Math.Max(MIN_TEXT_WIDTH, Math.Min(MAX_TEXT_WIDTH, (int)sizeF.Width)));
			Size textSize = new Size((int) sizeF.Width, (int) sizeF.Height);

			// The label is never shorter than the icon. For an icon 32 px tall and text 15 px
			// tall, the height is 32 + 5 = 37.
			lblTextMessage.Height = Math.Max(signHeight, textSize.Height) + MARGIN;
			lblTextMessage.Width = textSize.Width + MARGIN;

			if (string.IsNullOrEmpty(linkText))
				ClientSize = new Size(lblTextMessage.Right + MARGIN, lblTextMessage.Bottom + pnlButtons.Height + MARGIN);
			else
			{
				// The link sits 5 px below the message, starts at the same left edge and has the
				// same width, and its whole text is clickable.
				lnkLabel.Location = new Point(lblTextMessage.Left, lblTextMessage.Bottom + MARGIN);
				lnkLabel.Text = linkText;
				lnkLabel.LinkArea = new LinkArea(0, linkText.Length);
				lnkLabel.Visible = true;
				lnkLabel.Width = lblTextMessage.Width;
				if (clickHandler != null)
					lnkLabel.LinkClicked += clickHandler;

				ClientSize = new Size(lblTextMessage.Right + MARGIN, lnkLabel.Bottom + pnlButtons.Height + MARGIN);
			}

			// Placed 1 px in from the left and bottom edges, after ClientSize is final, because
			// the position depends on the new height.
			pnlButtons.Location = new Point(1, ClientSize.Height - pnlButtons.Height - 1);

			return ShowDialog();
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Closing a modal form that has no DialogResult set returns Cancel, so Escape yields
			// Cancel for every button set.
			if (keyData == Keys.Escape)
			{
				Close();
				return false;
			}

			return base.ProcessDialogKey(keyData);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SOSMessageBox));
			this.pnlOK = new System.Windows.Forms.Panel();
			this.btnOK = new DorbeVex.UI.ColorButton();
			this.ucSeparatorLine1 = new DorbeVex.UI.SeparatorLine();
			this.pcbAsk = new System.Windows.Forms.PictureBox();
			this.pbInfo = new System.Windows.Forms.PictureBox();
			this.pbNotify = new System.Windows.Forms.PictureBox();
			this.pbError = new System.Windows.Forms.PictureBox();
			this.pnlOKCancel = new System.Windows.Forms.Panel();
			this.btnOkCancel_Cancel = new DorbeVex.UI.ColorButton();
			this.btnOkCancel_OK = new DorbeVex.UI.ColorButton();
			this.ucSeparatorLine2 = new DorbeVex.UI.SeparatorLine();
			this.lblTextMessage = new System.Windows.Forms.Label();
			this.pnlAbortRetryIgnore = new System.Windows.Forms.Panel();
			this.btnAbortRetryIgnore_Retry = new DorbeVex.UI.ColorButton();
			this.btnAbortRetryIgnore_Ignore = new DorbeVex.UI.ColorButton();
			this.btnAbortRetryIgnore_Abort = new DorbeVex.UI.ColorButton();
			this.ucSeparatorLine3 = new DorbeVex.UI.SeparatorLine();
			this.pnlRetryCancel = new System.Windows.Forms.Panel();
			this.btnRetryCancel_Cancel = new DorbeVex.UI.ColorButton();
			this.btnRetryCancel_Retry = new DorbeVex.UI.ColorButton();
			this.ucSeparatorLine4 = new DorbeVex.UI.SeparatorLine();
			this.pnlYesNo = new System.Windows.Forms.Panel();
			this.btnYesNo_No = new DorbeVex.UI.ColorButton();
			this.btnYesNo_Yes = new DorbeVex.UI.ColorButton();
			this.ucSeparatorLine5 = new DorbeVex.UI.SeparatorLine();
			this.pnlYesNoCancel = new System.Windows.Forms.Panel();
			this.btnYesNoCancel_No = new DorbeVex.UI.ColorButton();
			this.btnYesNoCancel_Cancel = new DorbeVex.UI.ColorButton();
			this.btnYesNoCancel_Yes = new DorbeVex.UI.ColorButton();
			this.ucSeparatorLine6 = new DorbeVex.UI.SeparatorLine();
			this.pbAsterics = new System.Windows.Forms.PictureBox();
			this.lnkLabel = new System.Windows.Forms.LinkLabel();
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pnlBackground = new System.Windows.Forms.Panel();
			this.pnlOK.SuspendLayout();
			this.pnlOKCancel.SuspendLayout();
			this.pnlAbortRetryIgnore.SuspendLayout();
			this.pnlRetryCancel.SuspendLayout();
			this.pnlYesNo.SuspendLayout();
			this.pnlYesNoCancel.SuspendLayout();
			this.pnlHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlOK
			// 
			this.pnlOK.AccessibleDescription = resources.GetString("pnlOK.AccessibleDescription");
			this.pnlOK.AccessibleName = resources.GetString("pnlOK.AccessibleName");
			this.pnlOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlOK.Anchor")));
			this.pnlOK.AutoScroll = ((bool)(resources.GetObject("pnlOK.AutoScroll")));
			this.pnlOK.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlOK.AutoScrollMargin")));
			this.pnlOK.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlOK.AutoScrollMinSize")));
			this.pnlOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlOK.BackgroundImage")));
			this.pnlOK.Controls.Add(this.btnOK);
			this.pnlOK.Controls.Add(this.ucSeparatorLine1);
			this.pnlOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlOK.Dock")));
			this.pnlOK.Enabled = ((bool)(resources.GetObject("pnlOK.Enabled")));
			this.pnlOK.Font = ((System.Drawing.Font)(resources.GetObject("pnlOK.Font")));
			this.pnlOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlOK.ImeMode")));
			this.pnlOK.Location = ((System.Drawing.Point)(resources.GetObject("pnlOK.Location")));
			this.pnlOK.Name = "pnlOK";
			this.pnlOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlOK.RightToLeft")));
			this.pnlOK.Size = ((System.Drawing.Size)(resources.GetObject("pnlOK.Size")));
			this.pnlOK.TabIndex = ((int)(resources.GetObject("pnlOK.TabIndex")));
			this.pnlOK.Text = resources.GetString("pnlOK.Text");
			this.pnlOK.Visible = ((bool)(resources.GetObject("pnlOK.Visible")));
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = resources.GetString("btnOK.AccessibleDescription");
			this.btnOK.AccessibleName = resources.GetString("btnOK.AccessibleName");
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOK.Dock")));
			this.btnOK.Enabled = ((bool)(resources.GetObject("btnOK.Enabled")));
			this.btnOK.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Font")));
			this.btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOK.ImeMode")));
			this.btnOK.Location = ((System.Drawing.Point)(resources.GetObject("btnOK.Location")));
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOK.RightToLeft")));
			this.btnOK.Size = ((System.Drawing.Size)(resources.GetObject("btnOK.Size")));
			this.btnOK.TabIndex = ((int)(resources.GetObject("btnOK.TabIndex")));
			this.btnOK.Text = resources.GetString("btnOK.Text");
			this.btnOK.Visible = ((bool)(resources.GetObject("btnOK.Visible")));
			// 
			// ucSeparatorLine1
			// 
			this.ucSeparatorLine1.AccessibleDescription = resources.GetString("ucSeparatorLine1.AccessibleDescription");
			this.ucSeparatorLine1.AccessibleName = resources.GetString("ucSeparatorLine1.AccessibleName");
			this.ucSeparatorLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSeparatorLine1.Anchor")));
			this.ucSeparatorLine1.AutoScroll = ((bool)(resources.GetObject("ucSeparatorLine1.AutoScroll")));
			this.ucSeparatorLine1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine1.AutoScrollMargin")));
			this.ucSeparatorLine1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine1.AutoScrollMinSize")));
			this.ucSeparatorLine1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSeparatorLine1.BackgroundImage")));
			this.ucSeparatorLine1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSeparatorLine1.Dock")));
			this.ucSeparatorLine1.Enabled = ((bool)(resources.GetObject("ucSeparatorLine1.Enabled")));
			this.ucSeparatorLine1.Font = ((System.Drawing.Font)(resources.GetObject("ucSeparatorLine1.Font")));
			this.ucSeparatorLine1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSeparatorLine1.ImeMode")));
			this.ucSeparatorLine1.Location = ((System.Drawing.Point)(resources.GetObject("ucSeparatorLine1.Location")));
			this.ucSeparatorLine1.Name = "ucSeparatorLine1";
			this.ucSeparatorLine1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.ucSeparatorLine1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSeparatorLine1.RightToLeft")));
			this.ucSeparatorLine1.Size = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine1.Size")));
			this.ucSeparatorLine1.TabIndex = ((int)(resources.GetObject("ucSeparatorLine1.TabIndex")));
			this.ucSeparatorLine1.TabStop = false;
			this.ucSeparatorLine1.Visible = ((bool)(resources.GetObject("ucSeparatorLine1.Visible")));
			// 
			// pcbAsk
			// 
			this.pcbAsk.AccessibleDescription = resources.GetString("pcbAsk.AccessibleDescription");
			this.pcbAsk.AccessibleName = resources.GetString("pcbAsk.AccessibleName");
			this.pcbAsk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pcbAsk.Anchor")));
			this.pcbAsk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbAsk.BackgroundImage")));
			this.pcbAsk.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pcbAsk.Dock")));
			this.pcbAsk.Enabled = ((bool)(resources.GetObject("pcbAsk.Enabled")));
			this.pcbAsk.Font = ((System.Drawing.Font)(resources.GetObject("pcbAsk.Font")));
			this.pcbAsk.Image = ((System.Drawing.Image)(resources.GetObject("pcbAsk.Image")));
			this.pcbAsk.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pcbAsk.ImeMode")));
			this.pcbAsk.Location = ((System.Drawing.Point)(resources.GetObject("pcbAsk.Location")));
			this.pcbAsk.Name = "pcbAsk";
			this.pcbAsk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pcbAsk.RightToLeft")));
			this.pcbAsk.Size = ((System.Drawing.Size)(resources.GetObject("pcbAsk.Size")));
			this.pcbAsk.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pcbAsk.SizeMode")));
			this.pcbAsk.TabIndex = ((int)(resources.GetObject("pcbAsk.TabIndex")));
			this.pcbAsk.TabStop = false;
			this.pcbAsk.Text = resources.GetString("pcbAsk.Text");
			this.pcbAsk.Visible = ((bool)(resources.GetObject("pcbAsk.Visible")));
			// 
			// pbInfo
			// 
			this.pbInfo.AccessibleDescription = resources.GetString("pbInfo.AccessibleDescription");
			this.pbInfo.AccessibleName = resources.GetString("pbInfo.AccessibleName");
			this.pbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbInfo.Anchor")));
			this.pbInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbInfo.BackgroundImage")));
			this.pbInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbInfo.Dock")));
			this.pbInfo.Enabled = ((bool)(resources.GetObject("pbInfo.Enabled")));
			this.pbInfo.Font = ((System.Drawing.Font)(resources.GetObject("pbInfo.Font")));
			this.pbInfo.Image = ((System.Drawing.Image)(resources.GetObject("pbInfo.Image")));
			this.pbInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbInfo.ImeMode")));
			this.pbInfo.Location = ((System.Drawing.Point)(resources.GetObject("pbInfo.Location")));
			this.pbInfo.Name = "pbInfo";
			this.pbInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbInfo.RightToLeft")));
			this.pbInfo.Size = ((System.Drawing.Size)(resources.GetObject("pbInfo.Size")));
			this.pbInfo.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbInfo.SizeMode")));
			this.pbInfo.TabIndex = ((int)(resources.GetObject("pbInfo.TabIndex")));
			this.pbInfo.TabStop = false;
			this.pbInfo.Text = resources.GetString("pbInfo.Text");
			this.pbInfo.Visible = ((bool)(resources.GetObject("pbInfo.Visible")));
			// 
			// pbNotify
			// 
			this.pbNotify.AccessibleDescription = resources.GetString("pbNotify.AccessibleDescription");
			this.pbNotify.AccessibleName = resources.GetString("pbNotify.AccessibleName");
			this.pbNotify.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbNotify.Anchor")));
			this.pbNotify.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbNotify.BackgroundImage")));
			this.pbNotify.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbNotify.Dock")));
			this.pbNotify.Enabled = ((bool)(resources.GetObject("pbNotify.Enabled")));
			this.pbNotify.Font = ((System.Drawing.Font)(resources.GetObject("pbNotify.Font")));
			this.pbNotify.Image = ((System.Drawing.Image)(resources.GetObject("pbNotify.Image")));
			this.pbNotify.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbNotify.ImeMode")));
			this.pbNotify.Location = ((System.Drawing.Point)(resources.GetObject("pbNotify.Location")));
			this.pbNotify.Name = "pbNotify";
			this.pbNotify.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbNotify.RightToLeft")));
			this.pbNotify.Size = ((System.Drawing.Size)(resources.GetObject("pbNotify.Size")));
			this.pbNotify.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbNotify.SizeMode")));
			this.pbNotify.TabIndex = ((int)(resources.GetObject("pbNotify.TabIndex")));
			this.pbNotify.TabStop = false;
			this.pbNotify.Text = resources.GetString("pbNotify.Text");
			this.pbNotify.Visible = ((bool)(resources.GetObject("pbNotify.Visible")));
			// 
			// pbError
			// 
			this.pbError.AccessibleDescription = resources.GetString("pbError.AccessibleDescription");
			this.pbError.AccessibleName = resources.GetString("pbError.AccessibleName");
			this.pbError.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbError.Anchor")));
			this.pbError.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbError.BackgroundImage")));
			this.pbError.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbError.Dock")));
			this.pbError.Enabled = ((bool)(resources.GetObject("pbError.Enabled")));
			this.pbError.Font = ((System.Drawing.Font)(resources.GetObject("pbError.Font")));
			this.pbError.Image = ((System.Drawing.Image)(resources.GetObject("pbError.Image")));
			this.pbError.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbError.ImeMode")));
			this.pbError.Location = ((System.Drawing.Point)(resources.GetObject("pbError.Location")));
			this.pbError.Name = "pbError";
			this.pbError.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbError.RightToLeft")));
			this.pbError.Size = ((System.Drawing.Size)(resources.GetObject("pbError.Size")));
			this.pbError.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbError.SizeMode")));
			this.pbError.TabIndex = ((int)(resources.GetObject("pbError.TabIndex")));
			this.pbError.TabStop = false;
			this.pbError.Text = resources.GetString("pbError.Text");
			this.pbError.Visible = ((bool)(resources.GetObject("pbError.Visible")));
			// 
			// pnlOKCancel
			// 
			this.pnlOKCancel.AccessibleDescription = resources.GetString("pnlOKCancel.AccessibleDescription");
			this.pnlOKCancel.AccessibleName = resources.GetString("pnlOKCancel.AccessibleName");
			this.pnlOKCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlOKCancel.Anchor")));
			this.pnlOKCancel.AutoScroll = ((bool)(resources.GetObject("pnlOKCancel.AutoScroll")));
			this.pnlOKCancel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlOKCancel.AutoScrollMargin")));
			this.pnlOKCancel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlOKCancel.AutoScrollMinSize")));
			this.pnlOKCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlOKCancel.BackgroundImage")));
			this.pnlOKCancel.Controls.Add(this.btnOkCancel_Cancel);
			this.pnlOKCancel.Controls.Add(this.btnOkCancel_OK);
			this.pnlOKCancel.Controls.Add(this.ucSeparatorLine2);
			this.pnlOKCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlOKCancel.Dock")));
			this.pnlOKCancel.Enabled = ((bool)(resources.GetObject("pnlOKCancel.Enabled")));
			this.pnlOKCancel.Font = ((System.Drawing.Font)(resources.GetObject("pnlOKCancel.Font")));
			this.pnlOKCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlOKCancel.ImeMode")));
			this.pnlOKCancel.Location = ((System.Drawing.Point)(resources.GetObject("pnlOKCancel.Location")));
			this.pnlOKCancel.Name = "pnlOKCancel";
			this.pnlOKCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlOKCancel.RightToLeft")));
			this.pnlOKCancel.Size = ((System.Drawing.Size)(resources.GetObject("pnlOKCancel.Size")));
			this.pnlOKCancel.TabIndex = ((int)(resources.GetObject("pnlOKCancel.TabIndex")));
			this.pnlOKCancel.Text = resources.GetString("pnlOKCancel.Text");
			this.pnlOKCancel.Visible = ((bool)(resources.GetObject("pnlOKCancel.Visible")));
			// 
			// btnOkCancel_Cancel
			// 
			this.btnOkCancel_Cancel.AccessibleDescription = resources.GetString("btnOkCancel_Cancel.AccessibleDescription");
			this.btnOkCancel_Cancel.AccessibleName = resources.GetString("btnOkCancel_Cancel.AccessibleName");
			this.btnOkCancel_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOkCancel_Cancel.Anchor")));
			this.btnOkCancel_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOkCancel_Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOkCancel_Cancel.Dock")));
			this.btnOkCancel_Cancel.Enabled = ((bool)(resources.GetObject("btnOkCancel_Cancel.Enabled")));
			this.btnOkCancel_Cancel.Font = ((System.Drawing.Font)(resources.GetObject("btnOkCancel_Cancel.Font")));
			this.btnOkCancel_Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOkCancel_Cancel.ImeMode")));
			this.btnOkCancel_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("btnOkCancel_Cancel.Location")));
			this.btnOkCancel_Cancel.Name = "btnOkCancel_Cancel";
			this.btnOkCancel_Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOkCancel_Cancel.RightToLeft")));
			this.btnOkCancel_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("btnOkCancel_Cancel.Size")));
			this.btnOkCancel_Cancel.TabIndex = ((int)(resources.GetObject("btnOkCancel_Cancel.TabIndex")));
			this.btnOkCancel_Cancel.Text = resources.GetString("btnOkCancel_Cancel.Text");
			this.btnOkCancel_Cancel.Visible = ((bool)(resources.GetObject("btnOkCancel_Cancel.Visible")));
			// 
			// btnOkCancel_OK
			// 
			this.btnOkCancel_OK.AccessibleDescription = resources.GetString("btnOkCancel_OK.AccessibleDescription");
			this.btnOkCancel_OK.AccessibleName = resources.GetString("btnOkCancel_OK.AccessibleName");
			this.btnOkCancel_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOkCancel_OK.Anchor")));
			this.btnOkCancel_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOkCancel_OK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOkCancel_OK.Dock")));
			this.btnOkCancel_OK.Enabled = ((bool)(resources.GetObject("btnOkCancel_OK.Enabled")));
			this.btnOkCancel_OK.Font = ((System.Drawing.Font)(resources.GetObject("btnOkCancel_OK.Font")));
			this.btnOkCancel_OK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOkCancel_OK.ImeMode")));
			this.btnOkCancel_OK.Location = ((System.Drawing.Point)(resources.GetObject("btnOkCancel_OK.Location")));
			this.btnOkCancel_OK.Name = "btnOkCancel_OK";
			this.btnOkCancel_OK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOkCancel_OK.RightToLeft")));
			this.btnOkCancel_OK.Size = ((System.Drawing.Size)(resources.GetObject("btnOkCancel_OK.Size")));
			this.btnOkCancel_OK.TabIndex = ((int)(resources.GetObject("btnOkCancel_OK.TabIndex")));
			this.btnOkCancel_OK.Text = resources.GetString("btnOkCancel_OK.Text");
			this.btnOkCancel_OK.Visible = ((bool)(resources.GetObject("btnOkCancel_OK.Visible")));
			// 
			// ucSeparatorLine2
			// 
			this.ucSeparatorLine2.AccessibleDescription = resources.GetString("ucSeparatorLine2.AccessibleDescription");
			this.ucSeparatorLine2.AccessibleName = resources.GetString("ucSeparatorLine2.AccessibleName");
			this.ucSeparatorLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSeparatorLine2.Anchor")));
			this.ucSeparatorLine2.AutoScroll = ((bool)(resources.GetObject("ucSeparatorLine2.AutoScroll")));
			this.ucSeparatorLine2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine2.AutoScrollMargin")));
			this.ucSeparatorLine2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine2.AutoScrollMinSize")));
			this.ucSeparatorLine2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSeparatorLine2.BackgroundImage")));
			this.ucSeparatorLine2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSeparatorLine2.Dock")));
			this.ucSeparatorLine2.Enabled = ((bool)(resources.GetObject("ucSeparatorLine2.Enabled")));
			this.ucSeparatorLine2.Font = ((System.Drawing.Font)(resources.GetObject("ucSeparatorLine2.Font")));
			this.ucSeparatorLine2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSeparatorLine2.ImeMode")));
			this.ucSeparatorLine2.Location = ((System.Drawing.Point)(resources.GetObject("ucSeparatorLine2.Location")));
			this.ucSeparatorLine2.Name = "ucSeparatorLine2";
			this.ucSeparatorLine2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.ucSeparatorLine2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSeparatorLine2.RightToLeft")));
			this.ucSeparatorLine2.Size = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine2.Size")));
			this.ucSeparatorLine2.TabIndex = ((int)(resources.GetObject("ucSeparatorLine2.TabIndex")));
			this.ucSeparatorLine2.TabStop = false;
			this.ucSeparatorLine2.Visible = ((bool)(resources.GetObject("ucSeparatorLine2.Visible")));
			// 
			// lblTextMessage
			// 
			this.lblTextMessage.AccessibleDescription = resources.GetString("lblTextMessage.AccessibleDescription");
			this.lblTextMessage.AccessibleName = resources.GetString("lblTextMessage.AccessibleName");
			this.lblTextMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTextMessage.Anchor")));
			this.lblTextMessage.AutoSize = ((bool)(resources.GetObject("lblTextMessage.AutoSize")));
			this.lblTextMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTextMessage.Dock")));
			this.lblTextMessage.Enabled = ((bool)(resources.GetObject("lblTextMessage.Enabled")));
			this.lblTextMessage.Font = ((System.Drawing.Font)(resources.GetObject("lblTextMessage.Font")));
			this.lblTextMessage.Image = ((System.Drawing.Image)(resources.GetObject("lblTextMessage.Image")));
			this.lblTextMessage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTextMessage.ImageAlign")));
			this.lblTextMessage.ImageIndex = ((int)(resources.GetObject("lblTextMessage.ImageIndex")));
			this.lblTextMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTextMessage.ImeMode")));
			this.lblTextMessage.Location = ((System.Drawing.Point)(resources.GetObject("lblTextMessage.Location")));
			this.lblTextMessage.Name = "lblTextMessage";
			this.lblTextMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTextMessage.RightToLeft")));
			this.lblTextMessage.Size = ((System.Drawing.Size)(resources.GetObject("lblTextMessage.Size")));
			this.lblTextMessage.TabIndex = ((int)(resources.GetObject("lblTextMessage.TabIndex")));
			this.lblTextMessage.Text = resources.GetString("lblTextMessage.Text");
			this.lblTextMessage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTextMessage.TextAlign")));
			this.lblTextMessage.Visible = ((bool)(resources.GetObject("lblTextMessage.Visible")));
			// 
			// pnlAbortRetryIgnore
			// 
			this.pnlAbortRetryIgnore.AccessibleDescription = resources.GetString("pnlAbortRetryIgnore.AccessibleDescription");
			this.pnlAbortRetryIgnore.AccessibleName = resources.GetString("pnlAbortRetryIgnore.AccessibleName");
			this.pnlAbortRetryIgnore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlAbortRetryIgnore.Anchor")));
			this.pnlAbortRetryIgnore.AutoScroll = ((bool)(resources.GetObject("pnlAbortRetryIgnore.AutoScroll")));
			this.pnlAbortRetryIgnore.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlAbortRetryIgnore.AutoScrollMargin")));
			this.pnlAbortRetryIgnore.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlAbortRetryIgnore.AutoScrollMinSize")));
			this.pnlAbortRetryIgnore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlAbortRetryIgnore.BackgroundImage")));
			this.pnlAbortRetryIgnore.Controls.Add(this.btnAbortRetryIgnore_Retry);
			this.pnlAbortRetryIgnore.Controls.Add(this.btnAbortRetryIgnore_Ignore);
			this.pnlAbortRetryIgnore.Controls.Add(this.btnAbortRetryIgnore_Abort);
			this.pnlAbortRetryIgnore.Controls.Add(this.ucSeparatorLine3);
			this.pnlAbortRetryIgnore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlAbortRetryIgnore.Dock")));
			this.pnlAbortRetryIgnore.Enabled = ((bool)(resources.GetObject("pnlAbortRetryIgnore.Enabled")));
			this.pnlAbortRetryIgnore.Font = ((System.Drawing.Font)(resources.GetObject("pnlAbortRetryIgnore.Font")));
			this.pnlAbortRetryIgnore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlAbortRetryIgnore.ImeMode")));
			this.pnlAbortRetryIgnore.Location = ((System.Drawing.Point)(resources.GetObject("pnlAbortRetryIgnore.Location")));
			this.pnlAbortRetryIgnore.Name = "pnlAbortRetryIgnore";
			this.pnlAbortRetryIgnore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlAbortRetryIgnore.RightToLeft")));
			this.pnlAbortRetryIgnore.Size = ((System.Drawing.Size)(resources.GetObject("pnlAbortRetryIgnore.Size")));
			this.pnlAbortRetryIgnore.TabIndex = ((int)(resources.GetObject("pnlAbortRetryIgnore.TabIndex")));
			this.pnlAbortRetryIgnore.Text = resources.GetString("pnlAbortRetryIgnore.Text");
			this.pnlAbortRetryIgnore.Visible = ((bool)(resources.GetObject("pnlAbortRetryIgnore.Visible")));
			// 
			// btnAbortRetryIgnore_Retry
			// 
			this.btnAbortRetryIgnore_Retry.AccessibleDescription = resources.GetString("btnAbortRetryIgnore_Retry.AccessibleDescription");
			this.btnAbortRetryIgnore_Retry.AccessibleName = resources.GetString("btnAbortRetryIgnore_Retry.AccessibleName");
			this.btnAbortRetryIgnore_Retry.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAbortRetryIgnore_Retry.Anchor")));
			this.btnAbortRetryIgnore_Retry.DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.btnAbortRetryIgnore_Retry.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAbortRetryIgnore_Retry.Dock")));
			this.btnAbortRetryIgnore_Retry.Enabled = ((bool)(resources.GetObject("btnAbortRetryIgnore_Retry.Enabled")));
			this.btnAbortRetryIgnore_Retry.Font = ((System.Drawing.Font)(resources.GetObject("btnAbortRetryIgnore_Retry.Font")));
			this.btnAbortRetryIgnore_Retry.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAbortRetryIgnore_Retry.ImeMode")));
			this.btnAbortRetryIgnore_Retry.Location = ((System.Drawing.Point)(resources.GetObject("btnAbortRetryIgnore_Retry.Location")));
			this.btnAbortRetryIgnore_Retry.Name = "btnAbortRetryIgnore_Retry";
			this.btnAbortRetryIgnore_Retry.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAbortRetryIgnore_Retry.RightToLeft")));
			this.btnAbortRetryIgnore_Retry.Size = ((System.Drawing.Size)(resources.GetObject("btnAbortRetryIgnore_Retry.Size")));
			this.btnAbortRetryIgnore_Retry.TabIndex = ((int)(resources.GetObject("btnAbortRetryIgnore_Retry.TabIndex")));
			this.btnAbortRetryIgnore_Retry.Text = resources.GetString("btnAbortRetryIgnore_Retry.Text");
			this.btnAbortRetryIgnore_Retry.Visible = ((bool)(resources.GetObject("btnAbortRetryIgnore_Retry.Visible")));
			// 
			// btnAbortRetryIgnore_Ignore
			// 
			this.btnAbortRetryIgnore_Ignore.AccessibleDescription = resources.GetString("btnAbortRetryIgnore_Ignore.AccessibleDescription");
			this.btnAbortRetryIgnore_Ignore.AccessibleName = resources.GetString("btnAbortRetryIgnore_Ignore.AccessibleName");
			this.btnAbortRetryIgnore_Ignore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAbortRetryIgnore_Ignore.Anchor")));
			this.btnAbortRetryIgnore_Ignore.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.btnAbortRetryIgnore_Ignore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAbortRetryIgnore_Ignore.Dock")));
			this.btnAbortRetryIgnore_Ignore.Enabled = ((bool)(resources.GetObject("btnAbortRetryIgnore_Ignore.Enabled")));
			this.btnAbortRetryIgnore_Ignore.Font = ((System.Drawing.Font)(resources.GetObject("btnAbortRetryIgnore_Ignore.Font")));
			this.btnAbortRetryIgnore_Ignore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAbortRetryIgnore_Ignore.ImeMode")));
			this.btnAbortRetryIgnore_Ignore.Location = ((System.Drawing.Point)(resources.GetObject("btnAbortRetryIgnore_Ignore.Location")));
			this.btnAbortRetryIgnore_Ignore.Name = "btnAbortRetryIgnore_Ignore";
			this.btnAbortRetryIgnore_Ignore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAbortRetryIgnore_Ignore.RightToLeft")));
			this.btnAbortRetryIgnore_Ignore.Size = ((System.Drawing.Size)(resources.GetObject("btnAbortRetryIgnore_Ignore.Size")));
			this.btnAbortRetryIgnore_Ignore.TabIndex = ((int)(resources.GetObject("btnAbortRetryIgnore_Ignore.TabIndex")));
			this.btnAbortRetryIgnore_Ignore.Text = resources.GetString("btnAbortRetryIgnore_Ignore.Text");
			this.btnAbortRetryIgnore_Ignore.Visible = ((bool)(resources.GetObject("btnAbortRetryIgnore_Ignore.Visible")));
			// 
			// btnAbortRetryIgnore_Abort
			// 
			this.btnAbortRetryIgnore_Abort.AccessibleDescription = resources.GetString("btnAbortRetryIgnore_Abort.AccessibleDescription");
			this.btnAbortRetryIgnore_Abort.AccessibleName = resources.GetString("btnAbortRetryIgnore_Abort.AccessibleName");
			this.btnAbortRetryIgnore_Abort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAbortRetryIgnore_Abort.Anchor")));
			this.btnAbortRetryIgnore_Abort.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.btnAbortRetryIgnore_Abort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAbortRetryIgnore_Abort.Dock")));
			this.btnAbortRetryIgnore_Abort.Enabled = ((bool)(resources.GetObject("btnAbortRetryIgnore_Abort.Enabled")));
			this.btnAbortRetryIgnore_Abort.Font = ((System.Drawing.Font)(resources.GetObject("btnAbortRetryIgnore_Abort.Font")));
			this.btnAbortRetryIgnore_Abort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAbortRetryIgnore_Abort.ImeMode")));
			this.btnAbortRetryIgnore_Abort.Location = ((System.Drawing.Point)(resources.GetObject("btnAbortRetryIgnore_Abort.Location")));
			this.btnAbortRetryIgnore_Abort.Name = "btnAbortRetryIgnore_Abort";
			this.btnAbortRetryIgnore_Abort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAbortRetryIgnore_Abort.RightToLeft")));
			this.btnAbortRetryIgnore_Abort.Size = ((System.Drawing.Size)(resources.GetObject("btnAbortRetryIgnore_Abort.Size")));
			this.btnAbortRetryIgnore_Abort.TabIndex = ((int)(resources.GetObject("btnAbortRetryIgnore_Abort.TabIndex")));
			this.btnAbortRetryIgnore_Abort.Text = resources.GetString("btnAbortRetryIgnore_Abort.Text");
			this.btnAbortRetryIgnore_Abort.Visible = ((bool)(resources.GetObject("btnAbortRetryIgnore_Abort.Visible")));
			// 
			// ucSeparatorLine3
			// 
			this.ucSeparatorLine3.AccessibleDescription = resources.GetString("ucSeparatorLine3.AccessibleDescription");
			this.ucSeparatorLine3.AccessibleName = resources.GetString("ucSeparatorLine3.AccessibleName");
			this.ucSeparatorLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSeparatorLine3.Anchor")));
			this.ucSeparatorLine3.AutoScroll = ((bool)(resources.GetObject("ucSeparatorLine3.AutoScroll")));
			this.ucSeparatorLine3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine3.AutoScrollMargin")));
			this.ucSeparatorLine3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine3.AutoScrollMinSize")));
			this.ucSeparatorLine3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSeparatorLine3.BackgroundImage")));
			this.ucSeparatorLine3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSeparatorLine3.Dock")));
			this.ucSeparatorLine3.Enabled = ((bool)(resources.GetObject("ucSeparatorLine3.Enabled")));
			this.ucSeparatorLine3.Font = ((System.Drawing.Font)(resources.GetObject("ucSeparatorLine3.Font")));
			this.ucSeparatorLine3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSeparatorLine3.ImeMode")));
			this.ucSeparatorLine3.Location = ((System.Drawing.Point)(resources.GetObject("ucSeparatorLine3.Location")));
			this.ucSeparatorLine3.Name = "ucSeparatorLine3";
			this.ucSeparatorLine3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.ucSeparatorLine3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSeparatorLine3.RightToLeft")));
			this.ucSeparatorLine3.Size = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine3.Size")));
			this.ucSeparatorLine3.TabIndex = ((int)(resources.GetObject("ucSeparatorLine3.TabIndex")));
			this.ucSeparatorLine3.TabStop = false;
			this.ucSeparatorLine3.Visible = ((bool)(resources.GetObject("ucSeparatorLine3.Visible")));
			// 
			// pnlRetryCancel
			// 
			this.pnlRetryCancel.AccessibleDescription = resources.GetString("pnlRetryCancel.AccessibleDescription");
			this.pnlRetryCancel.AccessibleName = resources.GetString("pnlRetryCancel.AccessibleName");
			this.pnlRetryCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlRetryCancel.Anchor")));
			this.pnlRetryCancel.AutoScroll = ((bool)(resources.GetObject("pnlRetryCancel.AutoScroll")));
			this.pnlRetryCancel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlRetryCancel.AutoScrollMargin")));
			this.pnlRetryCancel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlRetryCancel.AutoScrollMinSize")));
			this.pnlRetryCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlRetryCancel.BackgroundImage")));
			this.pnlRetryCancel.Controls.Add(this.btnRetryCancel_Cancel);
			this.pnlRetryCancel.Controls.Add(this.btnRetryCancel_Retry);
			this.pnlRetryCancel.Controls.Add(this.ucSeparatorLine4);
			this.pnlRetryCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlRetryCancel.Dock")));
			this.pnlRetryCancel.Enabled = ((bool)(resources.GetObject("pnlRetryCancel.Enabled")));
			this.pnlRetryCancel.Font = ((System.Drawing.Font)(resources.GetObject("pnlRetryCancel.Font")));
			this.pnlRetryCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlRetryCancel.ImeMode")));
			this.pnlRetryCancel.Location = ((System.Drawing.Point)(resources.GetObject("pnlRetryCancel.Location")));
			this.pnlRetryCancel.Name = "pnlRetryCancel";
			this.pnlRetryCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlRetryCancel.RightToLeft")));
			this.pnlRetryCancel.Size = ((System.Drawing.Size)(resources.GetObject("pnlRetryCancel.Size")));
			this.pnlRetryCancel.TabIndex = ((int)(resources.GetObject("pnlRetryCancel.TabIndex")));
			this.pnlRetryCancel.Text = resources.GetString("pnlRetryCancel.Text");
			this.pnlRetryCancel.Visible = ((bool)(resources.GetObject("pnlRetryCancel.Visible")));
			// 
			// btnRetryCancel_Cancel
			// 
			this.btnRetryCancel_Cancel.AccessibleDescription = resources.GetString("btnRetryCancel_Cancel.AccessibleDescription");
			this.btnRetryCancel_Cancel.AccessibleName = resources.GetString("btnRetryCancel_Cancel.AccessibleName");
			this.btnRetryCancel_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRetryCancel_Cancel.Anchor")));
			this.btnRetryCancel_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnRetryCancel_Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRetryCancel_Cancel.Dock")));
			this.btnRetryCancel_Cancel.Enabled = ((bool)(resources.GetObject("btnRetryCancel_Cancel.Enabled")));
			this.btnRetryCancel_Cancel.Font = ((System.Drawing.Font)(resources.GetObject("btnRetryCancel_Cancel.Font")));
			this.btnRetryCancel_Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRetryCancel_Cancel.ImeMode")));
			this.btnRetryCancel_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("btnRetryCancel_Cancel.Location")));
			this.btnRetryCancel_Cancel.Name = "btnRetryCancel_Cancel";
			this.btnRetryCancel_Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRetryCancel_Cancel.RightToLeft")));
			this.btnRetryCancel_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("btnRetryCancel_Cancel.Size")));
			this.btnRetryCancel_Cancel.TabIndex = ((int)(resources.GetObject("btnRetryCancel_Cancel.TabIndex")));
			this.btnRetryCancel_Cancel.Text = resources.GetString("btnRetryCancel_Cancel.Text");
			this.btnRetryCancel_Cancel.Visible = ((bool)(resources.GetObject("btnRetryCancel_Cancel.Visible")));
			// 
			// btnRetryCancel_Retry
			// 
			this.btnRetryCancel_Retry.AccessibleDescription = resources.GetString("btnRetryCancel_Retry.AccessibleDescription");
			this.btnRetryCancel_Retry.AccessibleName = resources.GetString("btnRetryCancel_Retry.AccessibleName");
			this.btnRetryCancel_Retry.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRetryCancel_Retry.Anchor")));
			this.btnRetryCancel_Retry.DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.btnRetryCancel_Retry.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRetryCancel_Retry.Dock")));
			this.btnRetryCancel_Retry.Enabled = ((bool)(resources.GetObject("btnRetryCancel_Retry.Enabled")));
			this.btnRetryCancel_Retry.Font = ((System.Drawing.Font)(resources.GetObject("btnRetryCancel_Retry.Font")));
			this.btnRetryCancel_Retry.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRetryCancel_Retry.ImeMode")));
			this.btnRetryCancel_Retry.Location = ((System.Drawing.Point)(resources.GetObject("btnRetryCancel_Retry.Location")));
			this.btnRetryCancel_Retry.Name = "btnRetryCancel_Retry";
			this.btnRetryCancel_Retry.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRetryCancel_Retry.RightToLeft")));
			this.btnRetryCancel_Retry.Size = ((System.Drawing.Size)(resources.GetObject("btnRetryCancel_Retry.Size")));
			this.btnRetryCancel_Retry.TabIndex = ((int)(resources.GetObject("btnRetryCancel_Retry.TabIndex")));
			this.btnRetryCancel_Retry.Text = resources.GetString("btnRetryCancel_Retry.Text");
			this.btnRetryCancel_Retry.Visible = ((bool)(resources.GetObject("btnRetryCancel_Retry.Visible")));
			// 
			// ucSeparatorLine4
			// 
			this.ucSeparatorLine4.AccessibleDescription = resources.GetString("ucSeparatorLine4.AccessibleDescription");
			this.ucSeparatorLine4.AccessibleName = resources.GetString("ucSeparatorLine4.AccessibleName");
			this.ucSeparatorLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSeparatorLine4.Anchor")));
			this.ucSeparatorLine4.AutoScroll = ((bool)(resources.GetObject("ucSeparatorLine4.AutoScroll")));
			this.ucSeparatorLine4.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine4.AutoScrollMargin")));
			this.ucSeparatorLine4.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine4.AutoScrollMinSize")));
			this.ucSeparatorLine4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSeparatorLine4.BackgroundImage")));
			this.ucSeparatorLine4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSeparatorLine4.Dock")));
			this.ucSeparatorLine4.Enabled = ((bool)(resources.GetObject("ucSeparatorLine4.Enabled")));
			this.ucSeparatorLine4.Font = ((System.Drawing.Font)(resources.GetObject("ucSeparatorLine4.Font")));
			this.ucSeparatorLine4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSeparatorLine4.ImeMode")));
			this.ucSeparatorLine4.Location = ((System.Drawing.Point)(resources.GetObject("ucSeparatorLine4.Location")));
			this.ucSeparatorLine4.Name = "ucSeparatorLine4";
			this.ucSeparatorLine4.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.ucSeparatorLine4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSeparatorLine4.RightToLeft")));
			this.ucSeparatorLine4.Size = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine4.Size")));
			this.ucSeparatorLine4.TabIndex = ((int)(resources.GetObject("ucSeparatorLine4.TabIndex")));
			this.ucSeparatorLine4.TabStop = false;
			this.ucSeparatorLine4.Visible = ((bool)(resources.GetObject("ucSeparatorLine4.Visible")));
			// 
			// pnlYesNo
			// 
			this.pnlYesNo.AccessibleDescription = resources.GetString("pnlYesNo.AccessibleDescription");
			this.pnlYesNo.AccessibleName = resources.GetString("pnlYesNo.AccessibleName");
			this.pnlYesNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlYesNo.Anchor")));
			this.pnlYesNo.AutoScroll = ((bool)(resources.GetObject("pnlYesNo.AutoScroll")));
			this.pnlYesNo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlYesNo.AutoScrollMargin")));
			this.pnlYesNo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlYesNo.AutoScrollMinSize")));
			this.pnlYesNo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlYesNo.BackgroundImage")));
			this.pnlYesNo.Controls.Add(this.btnYesNo_No);
			this.pnlYesNo.Controls.Add(this.btnYesNo_Yes);
			this.pnlYesNo.Controls.Add(this.ucSeparatorLine5);
			this.pnlYesNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlYesNo.Dock")));
			this.pnlYesNo.Enabled = ((bool)(resources.GetObject("pnlYesNo.Enabled")));
			this.pnlYesNo.Font = ((System.Drawing.Font)(resources.GetObject("pnlYesNo.Font")));
			this.pnlYesNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlYesNo.ImeMode")));
			this.pnlYesNo.Location = ((System.Drawing.Point)(resources.GetObject("pnlYesNo.Location")));
			this.pnlYesNo.Name = "pnlYesNo";
			this.pnlYesNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlYesNo.RightToLeft")));
			this.pnlYesNo.Size = ((System.Drawing.Size)(resources.GetObject("pnlYesNo.Size")));
			this.pnlYesNo.TabIndex = ((int)(resources.GetObject("pnlYesNo.TabIndex")));
			this.pnlYesNo.Text = resources.GetString("pnlYesNo.Text");
			this.pnlYesNo.Visible = ((bool)(resources.GetObject("pnlYesNo.Visible")));
			// 
			// btnYesNo_No
			// 
			this.btnYesNo_No.AccessibleDescription = resources.GetString("btnYesNo_No.AccessibleDescription");
			this.btnYesNo_No.AccessibleName = resources.GetString("btnYesNo_No.AccessibleName");
			this.btnYesNo_No.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnYesNo_No.Anchor")));
			this.btnYesNo_No.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnYesNo_No.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnYesNo_No.Dock")));
			this.btnYesNo_No.Enabled = ((bool)(resources.GetObject("btnYesNo_No.Enabled")));
			this.btnYesNo_No.Font = ((System.Drawing.Font)(resources.GetObject("btnYesNo_No.Font")));
			this.btnYesNo_No.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnYesNo_No.ImeMode")));
			this.btnYesNo_No.Location = ((System.Drawing.Point)(resources.GetObject("btnYesNo_No.Location")));
			this.btnYesNo_No.Name = "btnYesNo_No";
			this.btnYesNo_No.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnYesNo_No.RightToLeft")));
			this.btnYesNo_No.Size = ((System.Drawing.Size)(resources.GetObject("btnYesNo_No.Size")));
			this.btnYesNo_No.TabIndex = ((int)(resources.GetObject("btnYesNo_No.TabIndex")));
			this.btnYesNo_No.Text = resources.GetString("btnYesNo_No.Text");
			this.btnYesNo_No.Visible = ((bool)(resources.GetObject("btnYesNo_No.Visible")));
			// 
			// btnYesNo_Yes
			// 
			this.btnYesNo_Yes.AccessibleDescription = resources.GetString("btnYesNo_Yes.AccessibleDescription");
			this.btnYesNo_Yes.AccessibleName = resources.GetString("btnYesNo_Yes.AccessibleName");
			this.btnYesNo_Yes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnYesNo_Yes.Anchor")));
			this.btnYesNo_Yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnYesNo_Yes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnYesNo_Yes.Dock")));
			this.btnYesNo_Yes.Enabled = ((bool)(resources.GetObject("btnYesNo_Yes.Enabled")));
			this.btnYesNo_Yes.Font = ((System.Drawing.Font)(resources.GetObject("btnYesNo_Yes.Font")));
			this.btnYesNo_Yes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnYesNo_Yes.ImeMode")));
			this.btnYesNo_Yes.Location = ((System.Drawing.Point)(resources.GetObject("btnYesNo_Yes.Location")));
			this.btnYesNo_Yes.Name = "btnYesNo_Yes";
			this.btnYesNo_Yes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnYesNo_Yes.RightToLeft")));
			this.btnYesNo_Yes.Size = ((System.Drawing.Size)(resources.GetObject("btnYesNo_Yes.Size")));
			this.btnYesNo_Yes.TabIndex = ((int)(resources.GetObject("btnYesNo_Yes.TabIndex")));
			this.btnYesNo_Yes.Text = resources.GetString("btnYesNo_Yes.Text");
			this.btnYesNo_Yes.Visible = ((bool)(resources.GetObject("btnYesNo_Yes.Visible")));
			// 
			// ucSeparatorLine5
			// 
			this.ucSeparatorLine5.AccessibleDescription = resources.GetString("ucSeparatorLine5.AccessibleDescription");
			this.ucSeparatorLine5.AccessibleName = resources.GetString("ucSeparatorLine5.AccessibleName");
			this.ucSeparatorLine5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSeparatorLine5.Anchor")));
			this.ucSeparatorLine5.AutoScroll = ((bool)(resources.GetObject("ucSeparatorLine5.AutoScroll")));
			this.ucSeparatorLine5.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine5.AutoScrollMargin")));
			this.ucSeparatorLine5.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine5.AutoScrollMinSize")));
			this.ucSeparatorLine5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSeparatorLine5.BackgroundImage")));
			this.ucSeparatorLine5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSeparatorLine5.Dock")));
			this.ucSeparatorLine5.Enabled = ((bool)(resources.GetObject("ucSeparatorLine5.Enabled")));
			this.ucSeparatorLine5.Font = ((System.Drawing.Font)(resources.GetObject("ucSeparatorLine5.Font")));
			this.ucSeparatorLine5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSeparatorLine5.ImeMode")));
			this.ucSeparatorLine5.Location = ((System.Drawing.Point)(resources.GetObject("ucSeparatorLine5.Location")));
			this.ucSeparatorLine5.Name = "ucSeparatorLine5";
			this.ucSeparatorLine5.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.ucSeparatorLine5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSeparatorLine5.RightToLeft")));
			this.ucSeparatorLine5.Size = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine5.Size")));
			this.ucSeparatorLine5.TabIndex = ((int)(resources.GetObject("ucSeparatorLine5.TabIndex")));
			this.ucSeparatorLine5.TabStop = false;
			this.ucSeparatorLine5.Visible = ((bool)(resources.GetObject("ucSeparatorLine5.Visible")));
			// 
			// pnlYesNoCancel
			// 
			this.pnlYesNoCancel.AccessibleDescription = resources.GetString("pnlYesNoCancel.AccessibleDescription");
			this.pnlYesNoCancel.AccessibleName = resources.GetString("pnlYesNoCancel.AccessibleName");
			this.pnlYesNoCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlYesNoCancel.Anchor")));
			this.pnlYesNoCancel.AutoScroll = ((bool)(resources.GetObject("pnlYesNoCancel.AutoScroll")));
			this.pnlYesNoCancel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlYesNoCancel.AutoScrollMargin")));
			this.pnlYesNoCancel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlYesNoCancel.AutoScrollMinSize")));
			this.pnlYesNoCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlYesNoCancel.BackgroundImage")));
			this.pnlYesNoCancel.Controls.Add(this.btnYesNoCancel_No);
			this.pnlYesNoCancel.Controls.Add(this.btnYesNoCancel_Cancel);
			this.pnlYesNoCancel.Controls.Add(this.btnYesNoCancel_Yes);
			this.pnlYesNoCancel.Controls.Add(this.ucSeparatorLine6);
			this.pnlYesNoCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlYesNoCancel.Dock")));
			this.pnlYesNoCancel.Enabled = ((bool)(resources.GetObject("pnlYesNoCancel.Enabled")));
			this.pnlYesNoCancel.Font = ((System.Drawing.Font)(resources.GetObject("pnlYesNoCancel.Font")));
			this.pnlYesNoCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlYesNoCancel.ImeMode")));
			this.pnlYesNoCancel.Location = ((System.Drawing.Point)(resources.GetObject("pnlYesNoCancel.Location")));
			this.pnlYesNoCancel.Name = "pnlYesNoCancel";
			this.pnlYesNoCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlYesNoCancel.RightToLeft")));
			this.pnlYesNoCancel.Size = ((System.Drawing.Size)(resources.GetObject("pnlYesNoCancel.Size")));
			this.pnlYesNoCancel.TabIndex = ((int)(resources.GetObject("pnlYesNoCancel.TabIndex")));
			this.pnlYesNoCancel.Text = resources.GetString("pnlYesNoCancel.Text");
			this.pnlYesNoCancel.Visible = ((bool)(resources.GetObject("pnlYesNoCancel.Visible")));
			// 
			// btnYesNoCancel_No
			// 
			this.btnYesNoCancel_No.AccessibleDescription = resources.GetString("btnYesNoCancel_No.AccessibleDescription");
			this.btnYesNoCancel_No.AccessibleName = resources.GetString("btnYesNoCancel_No.AccessibleName");
			this.btnYesNoCancel_No.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnYesNoCancel_No.Anchor")));
			this.btnYesNoCancel_No.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnYesNoCancel_No.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnYesNoCancel_No.Dock")));
			this.btnYesNoCancel_No.Enabled = ((bool)(resources.GetObject("btnYesNoCancel_No.Enabled")));
			this.btnYesNoCancel_No.Font = ((System.Drawing.Font)(resources.GetObject("btnYesNoCancel_No.Font")));
			this.btnYesNoCancel_No.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnYesNoCancel_No.ImeMode")));
			this.btnYesNoCancel_No.Location = ((System.Drawing.Point)(resources.GetObject("btnYesNoCancel_No.Location")));
			this.btnYesNoCancel_No.Name = "btnYesNoCancel_No";
			this.btnYesNoCancel_No.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnYesNoCancel_No.RightToLeft")));
			this.btnYesNoCancel_No.Size = ((System.Drawing.Size)(resources.GetObject("btnYesNoCancel_No.Size")));
			this.btnYesNoCancel_No.TabIndex = ((int)(resources.GetObject("btnYesNoCancel_No.TabIndex")));
			this.btnYesNoCancel_No.Text = resources.GetString("btnYesNoCancel_No.Text");
			this.btnYesNoCancel_No.Visible = ((bool)(resources.GetObject("btnYesNoCancel_No.Visible")));
			// 
			// btnYesNoCancel_Cancel
			// 
			this.btnYesNoCancel_Cancel.AccessibleDescription = resources.GetString("btnYesNoCancel_Cancel.AccessibleDescription");
			this.btnYesNoCancel_Cancel.AccessibleName = resources.GetString("btnYesNoCancel_Cancel.AccessibleName");
			this.btnYesNoCancel_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnYesNoCancel_Cancel.Anchor")));
			this.btnYesNoCancel_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnYesNoCancel_Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnYesNoCancel_Cancel.Dock")));
			this.btnYesNoCancel_Cancel.Enabled = ((bool)(resources.GetObject("btnYesNoCancel_Cancel.Enabled")));
			this.btnYesNoCancel_Cancel.Font = ((System.Drawing.Font)(resources.GetObject("btnYesNoCancel_Cancel.Font")));
			this.btnYesNoCancel_Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnYesNoCancel_Cancel.ImeMode")));
			this.btnYesNoCancel_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("btnYesNoCancel_Cancel.Location")));
			this.btnYesNoCancel_Cancel.Name = "btnYesNoCancel_Cancel";
			this.btnYesNoCancel_Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnYesNoCancel_Cancel.RightToLeft")));
			this.btnYesNoCancel_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("btnYesNoCancel_Cancel.Size")));
			this.btnYesNoCancel_Cancel.TabIndex = ((int)(resources.GetObject("btnYesNoCancel_Cancel.TabIndex")));
			this.btnYesNoCancel_Cancel.Text = resources.GetString("btnYesNoCancel_Cancel.Text");
			this.btnYesNoCancel_Cancel.Visible = ((bool)(resources.GetObject("btnYesNoCancel_Cancel.Visible")));
			// 
			// btnYesNoCancel_Yes
			// 
			this.btnYesNoCancel_Yes.AccessibleDescription = resources.GetString("btnYesNoCancel_Yes.AccessibleDescription");
			this.btnYesNoCancel_Yes.AccessibleName = resources.GetString("btnYesNoCancel_Yes.AccessibleName");
			this.btnYesNoCancel_Yes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnYesNoCancel_Yes.Anchor")));
			this.btnYesNoCancel_Yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnYesNoCancel_Yes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnYesNoCancel_Yes.Dock")));
			this.btnYesNoCancel_Yes.Enabled = ((bool)(resources.GetObject("btnYesNoCancel_Yes.Enabled")));
			this.btnYesNoCancel_Yes.Font = ((System.Drawing.Font)(resources.GetObject("btnYesNoCancel_Yes.Font")));
			this.btnYesNoCancel_Yes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnYesNoCancel_Yes.ImeMode")));
			this.btnYesNoCancel_Yes.Location = ((System.Drawing.Point)(resources.GetObject("btnYesNoCancel_Yes.Location")));
			this.btnYesNoCancel_Yes.Name = "btnYesNoCancel_Yes";
			this.btnYesNoCancel_Yes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnYesNoCancel_Yes.RightToLeft")));
			this.btnYesNoCancel_Yes.Size = ((System.Drawing.Size)(resources.GetObject("btnYesNoCancel_Yes.Size")));
			this.btnYesNoCancel_Yes.TabIndex = ((int)(resources.GetObject("btnYesNoCancel_Yes.TabIndex")));
			this.btnYesNoCancel_Yes.Text = resources.GetString("btnYesNoCancel_Yes.Text");
			this.btnYesNoCancel_Yes.Visible = ((bool)(resources.GetObject("btnYesNoCancel_Yes.Visible")));
			// 
			// ucSeparatorLine6
			// 
			this.ucSeparatorLine6.AccessibleDescription = resources.GetString("ucSeparatorLine6.AccessibleDescription");
			this.ucSeparatorLine6.AccessibleName = resources.GetString("ucSeparatorLine6.AccessibleName");
			this.ucSeparatorLine6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSeparatorLine6.Anchor")));
			this.ucSeparatorLine6.AutoScroll = ((bool)(resources.GetObject("ucSeparatorLine6.AutoScroll")));
			this.ucSeparatorLine6.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine6.AutoScrollMargin")));
			this.ucSeparatorLine6.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine6.AutoScrollMinSize")));
			this.ucSeparatorLine6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSeparatorLine6.BackgroundImage")));
			this.ucSeparatorLine6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSeparatorLine6.Dock")));
			this.ucSeparatorLine6.Enabled = ((bool)(resources.GetObject("ucSeparatorLine6.Enabled")));
			this.ucSeparatorLine6.Font = ((System.Drawing.Font)(resources.GetObject("ucSeparatorLine6.Font")));
			this.ucSeparatorLine6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSeparatorLine6.ImeMode")));
			this.ucSeparatorLine6.Location = ((System.Drawing.Point)(resources.GetObject("ucSeparatorLine6.Location")));
			this.ucSeparatorLine6.Name = "ucSeparatorLine6";
			this.ucSeparatorLine6.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.ucSeparatorLine6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSeparatorLine6.RightToLeft")));
			this.ucSeparatorLine6.Size = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine6.Size")));
			this.ucSeparatorLine6.TabIndex = ((int)(resources.GetObject("ucSeparatorLine6.TabIndex")));
			this.ucSeparatorLine6.TabStop = false;
			this.ucSeparatorLine6.Visible = ((bool)(resources.GetObject("ucSeparatorLine6.Visible")));
			// 
			// pbAsterics
			// 
			this.pbAsterics.AccessibleDescription = resources.GetString("pbAsterics.AccessibleDescription");
			this.pbAsterics.AccessibleName = resources.GetString("pbAsterics.AccessibleName");
			this.pbAsterics.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbAsterics.Anchor")));
			this.pbAsterics.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbAsterics.BackgroundImage")));
			this.pbAsterics.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbAsterics.Dock")));
			this.pbAsterics.Enabled = ((bool)(resources.GetObject("pbAsterics.Enabled")));
			this.pbAsterics.Font = ((System.Drawing.Font)(resources.GetObject("pbAsterics.Font")));
			this.pbAsterics.Image = ((System.Drawing.Image)(resources.GetObject("pbAsterics.Image")));
			this.pbAsterics.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbAsterics.ImeMode")));
			this.pbAsterics.Location = ((System.Drawing.Point)(resources.GetObject("pbAsterics.Location")));
			this.pbAsterics.Name = "pbAsterics";
			this.pbAsterics.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbAsterics.RightToLeft")));
			this.pbAsterics.Size = ((System.Drawing.Size)(resources.GetObject("pbAsterics.Size")));
			this.pbAsterics.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbAsterics.SizeMode")));
			this.pbAsterics.TabIndex = ((int)(resources.GetObject("pbAsterics.TabIndex")));
			this.pbAsterics.TabStop = false;
			this.pbAsterics.Text = resources.GetString("pbAsterics.Text");
			this.pbAsterics.Visible = ((bool)(resources.GetObject("pbAsterics.Visible")));
			// 
			// lnkLabel
			// 
			this.lnkLabel.AccessibleDescription = resources.GetString("lnkLabel.AccessibleDescription");
			this.lnkLabel.AccessibleName = resources.GetString("lnkLabel.AccessibleName");
			this.lnkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkLabel.Anchor")));
			this.lnkLabel.AutoSize = ((bool)(resources.GetObject("lnkLabel.AutoSize")));
			this.lnkLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkLabel.Dock")));
			this.lnkLabel.Enabled = ((bool)(resources.GetObject("lnkLabel.Enabled")));
			this.lnkLabel.Font = ((System.Drawing.Font)(resources.GetObject("lnkLabel.Font")));
			this.lnkLabel.Image = ((System.Drawing.Image)(resources.GetObject("lnkLabel.Image")));
			this.lnkLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkLabel.ImageAlign")));
			this.lnkLabel.ImageIndex = ((int)(resources.GetObject("lnkLabel.ImageIndex")));
			this.lnkLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkLabel.ImeMode")));
			this.lnkLabel.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkLabel.LinkArea")));
			this.lnkLabel.Location = ((System.Drawing.Point)(resources.GetObject("lnkLabel.Location")));
			this.lnkLabel.Name = "lnkLabel";
			this.lnkLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkLabel.RightToLeft")));
			this.lnkLabel.Size = ((System.Drawing.Size)(resources.GetObject("lnkLabel.Size")));
			this.lnkLabel.TabIndex = ((int)(resources.GetObject("lnkLabel.TabIndex")));
			this.lnkLabel.Text = resources.GetString("lnkLabel.Text");
			this.lnkLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkLabel.TextAlign")));
			this.lnkLabel.Visible = ((bool)(resources.GetObject("lnkLabel.Visible")));
			// 
			// pnlHeader
			// 
			this.pnlHeader.AccessibleDescription = resources.GetString("pnlHeader.AccessibleDescription");
			this.pnlHeader.AccessibleName = resources.GetString("pnlHeader.AccessibleName");
			this.pnlHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlHeader.Anchor")));
			this.pnlHeader.AutoScroll = ((bool)(resources.GetObject("pnlHeader.AutoScroll")));
			this.pnlHeader.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlHeader.AutoScrollMargin")));
			this.pnlHeader.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlHeader.AutoScrollMinSize")));
			this.pnlHeader.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(193)), ((System.Byte)(222)), ((System.Byte)(155)));
			this.pnlHeader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlHeader.BackgroundImage")));
			this.pnlHeader.Controls.Add(this.lblTitle);
			this.pnlHeader.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlHeader.Dock")));
			this.pnlHeader.Enabled = ((bool)(resources.GetObject("pnlHeader.Enabled")));
			this.pnlHeader.Font = ((System.Drawing.Font)(resources.GetObject("pnlHeader.Font")));
			this.pnlHeader.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlHeader.ImeMode")));
			this.pnlHeader.Location = ((System.Drawing.Point)(resources.GetObject("pnlHeader.Location")));
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlHeader.RightToLeft")));
			this.pnlHeader.Size = ((System.Drawing.Size)(resources.GetObject("pnlHeader.Size")));
			this.pnlHeader.TabIndex = ((int)(resources.GetObject("pnlHeader.TabIndex")));
			this.pnlHeader.Text = resources.GetString("pnlHeader.Text");
			this.pnlHeader.Visible = ((bool)(resources.GetObject("pnlHeader.Visible")));
			this.pnlHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHeader_MouseDown);
			// 
			// lblTitle
			// 
			this.lblTitle.AccessibleDescription = resources.GetString("lblTitle.AccessibleDescription");
			this.lblTitle.AccessibleName = resources.GetString("lblTitle.AccessibleName");
			this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTitle.Anchor")));
			this.lblTitle.AutoSize = ((bool)(resources.GetObject("lblTitle.AutoSize")));
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTitle.Dock")));
			this.lblTitle.Enabled = ((bool)(resources.GetObject("lblTitle.Enabled")));
			this.lblTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblTitle.Font")));
			this.lblTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblTitle.Image")));
			this.lblTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitle.ImageAlign")));
			this.lblTitle.ImageIndex = ((int)(resources.GetObject("lblTitle.ImageIndex")));
			this.lblTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTitle.ImeMode")));
			this.lblTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblTitle.Location")));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTitle.RightToLeft")));
			this.lblTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblTitle.Size")));
			this.lblTitle.TabIndex = ((int)(resources.GetObject("lblTitle.TabIndex")));
			this.lblTitle.Text = resources.GetString("lblTitle.Text");
			this.lblTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitle.TextAlign")));
			this.lblTitle.Visible = ((bool)(resources.GetObject("lblTitle.Visible")));
			this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
			// 
			// pnlBackground
			// 
			this.pnlBackground.AccessibleDescription = resources.GetString("pnlBackground.AccessibleDescription");
			this.pnlBackground.AccessibleName = resources.GetString("pnlBackground.AccessibleName");
			this.pnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlBackground.Anchor")));
			this.pnlBackground.AutoScroll = ((bool)(resources.GetObject("pnlBackground.AutoScroll")));
			this.pnlBackground.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlBackground.AutoScrollMargin")));
			this.pnlBackground.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlBackground.AutoScrollMinSize")));
			this.pnlBackground.BackColor = System.Drawing.Color.Transparent;
			this.pnlBackground.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBackground.BackgroundImage")));
			this.pnlBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlBackground.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlBackground.Dock")));
			this.pnlBackground.Enabled = ((bool)(resources.GetObject("pnlBackground.Enabled")));
			this.pnlBackground.Font = ((System.Drawing.Font)(resources.GetObject("pnlBackground.Font")));
			this.pnlBackground.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlBackground.ImeMode")));
			this.pnlBackground.Location = ((System.Drawing.Point)(resources.GetObject("pnlBackground.Location")));
			this.pnlBackground.Name = "pnlBackground";
			this.pnlBackground.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlBackground.RightToLeft")));
			this.pnlBackground.Size = ((System.Drawing.Size)(resources.GetObject("pnlBackground.Size")));
			this.pnlBackground.TabIndex = ((int)(resources.GetObject("pnlBackground.TabIndex")));
			this.pnlBackground.Text = resources.GetString("pnlBackground.Text");
			this.pnlBackground.Visible = ((bool)(resources.GetObject("pnlBackground.Visible")));
			// 
			// $this
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(248)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.pnlHeader);
			this.Controls.Add(this.lnkLabel);
			this.Controls.Add(this.pbNotify);
			this.Controls.Add(this.pbAsterics);
			this.Controls.Add(this.pnlYesNoCancel);
			this.Controls.Add(this.pnlYesNo);
			this.Controls.Add(this.pnlRetryCancel);
			this.Controls.Add(this.pnlAbortRetryIgnore);
			this.Controls.Add(this.lblTextMessage);
			this.Controls.Add(this.pnlOKCancel);
			this.Controls.Add(this.pbError);
			this.Controls.Add(this.pbInfo);
			this.Controls.Add(this.pcbAsk);
			this.Controls.Add(this.pnlOK);
			this.Controls.Add(this.pnlBackground);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "SOSMessageBox";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.pnlOK.ResumeLayout(false);
			this.pnlOKCancel.ResumeLayout(false);
			this.pnlAbortRetryIgnore.ResumeLayout(false);
			this.pnlRetryCancel.ResumeLayout(false);
			this.pnlYesNo.ResumeLayout(false);
			this.pnlYesNoCancel.ResumeLayout(false);
			this.pnlHeader.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Disposes the designer's component container, then lets the base form release its
		/// controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
