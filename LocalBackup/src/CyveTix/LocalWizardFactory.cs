/*
 * Hands out wizard pieces through one shared factory, built on first use of Instance; each call
 * returns a new summary or a new gradient-painted button.
 */
using System;
using System.Windows.Forms;
using LocalBackup;

namespace CyveTix
{
	public class LocalWizardFactory
	{
		private static LocalWizardFactory instance;
		/// <summary>
		/// Private, so Instance is the only way to get a factory.
		/// </summary>
		private LocalWizardFactory(){}

		public LocalWizardSummary CreateLocalWizardSummary()
		{
			return new LocalWizardSummary();
		}

		/// <summary>
		/// The colored button is returned typed as a plain Button, so callers see only standard
		/// Button members.
		/// </summary>
		public Button CreateAdvancedButton()
		{
			DorbeVex.UI.ColorButton advancedButton = new DorbeVex.UI.ColorButton();
			advancedButton.DisableBorderColor = System.Drawing.Color.Silver;
			advancedButton.DisableColorA = System.Drawing.Color.White;
			advancedButton.DisableColorB = System.Drawing.Color.LightGray;
			advancedButton.DisableForeColor = System.Drawing.Color.DarkGray;
			advancedButton.FocusColor = System.Drawing.Color.Black;
			advancedButton.GradientStyle = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			advancedButton.HoverBorderColor = System.Drawing.Color.DarkGray;
			advancedButton.HoverColorA = System.Drawing.Color.White;
			advancedButton.HoverColorB = System.Drawing.Color.LightSkyBlue;
			advancedButton.NormalBorderColor = System.Drawing.Color.DarkGray;
			advancedButton.NormalColorA = System.Drawing.Color.White;
			advancedButton.NormalColorB = System.Drawing.Color.FromArgb(189, 230, 248);
			return advancedButton;
		}

		public static LocalWizardFactory Instance
		{
			// Builds the factory on the first read and returns that same object on later reads.
			get { return instance ?? (instance = new LocalWizardFactory()); }
		}
	}
}
