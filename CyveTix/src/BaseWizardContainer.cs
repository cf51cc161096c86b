/*
 * Forms the base UserControl for wizard hosts, exposing Back, Next and Finish as events raised by
 * the On methods only when they have subscribers. SetStep swaps the contents of ContainerPanel for
 * one docked step. Most layout members are virtual and throw NotImplementedException, so a derived
 * class must override ContainerPanel and NextButton before SetStep or SetNextFocus can work.
 * Command keys are reported through OnProcessCmdKey and then handled normally.
 */
using System.Windows.Forms;

namespace CyveTix
{
    public class BaseWizardContainer : UserControl
    {
        public event System.EventHandler ClickBack;
        public event System.EventHandler ClickNext;
        public event FinishWizardEventHandler Finish;
        /// <summary>
        /// Raised for every command key before the base handling runs.
        /// </summary>
        public event ProcessCmdKeyEventHandler OnProcessCmdKey;

        private System.ComponentModel.Container components = null;

        public BaseWizardContainer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clearing first leaves only one step in the panel. Clear detaches the previous steps
        /// without disposing them, so the same instances can be shown again later.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual void SetStep(BaseWizardStep wizardStep)
        {
            ContainerPanel.Controls.Clear();
            try
            {
                ContainerPanel.Controls.Add(wizardStep);
                wizardStep.Dock = DockStyle.Fill;
            }
            catch (System.ArgumentException err)
            {
                DorbeVex.Common.SysLog.Error(err, string.Format(@"GoToStep({0})", wizardStep));
                return;
            }
        }

        /// <summary>
        /// Does nothing by default; a derived class overrides it to enable or disable its Finish
        /// button.
        /// </summary>
        public virtual void EnableFinish(bool enable)
        {
        }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual void SetFinishText(bool isFinish)
        {
            throw new System.NotImplementedException(
                @"Pure virtual method SetFinishText");
        }

        /// <summary>
        /// Focuses Next only when it is both enabled and visible; otherwise focus goes to the panel
        /// holding the step.
        /// </summary>
        public void SetNextFocus()
        {
            if (NextButton.Enabled && NextButton.Visible)
                NextButton.Focus();
            else
                ContainerPanel.Focus();
        }

        /// <summary>
        /// Raises ClickNext with this control as sender, doing nothing when there are no
        /// subscribers.
        /// </summary>
        protected virtual void OnClickNext()
        {
            if (ClickNext != null)
                ClickNext(this, System.EventArgs.Empty);
        }

        internal virtual void OnClickBack()
        {
            if (ClickBack != null)
                ClickBack(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Wraps the result in FinishWizardEventArgs for the Finish subscribers.
        /// </summary>
        protected virtual void OnFinish(FinishResult result)
        {
            if (Finish != null)
                Finish(this, new FinishWizardEventArgs(result));
        }
        #region ProcessCmdKey
        /// <summary>
        /// Carries the raw message, the key data, and whether Alt was held.
        /// </summary>
        public class ProcessCmdKeyEventArgs : System.EventArgs
        {
            private readonly bool _alt;
            private readonly Keys _keyData;
            private readonly Message _msg;

            
            public ProcessCmdKeyEventArgs(Message msg, Keys keyData)
            {
                _msg = msg;
                _keyData = keyData;
                // Bit 29 of lParam is the Win32 context code, which is set when Alt is down, so an
                // lParam of 0x20380001 gives Alt true.
                _alt = ((long)msg.LParam & 0x20000000L) == 0x20000000L;
            }

            public Message Msg
            {
                get
                {
                    return _msg;
                }
            }

            public Keys KeyData
            {
                get
                {
                    return _keyData;
                }
            }

            public bool Alt
            {
                get
                {
                    return _alt;
                }
            }
        }

        public delegate void ProcessCmdKeyEventHandler(object sender, ProcessCmdKeyEventArgs args);
        /// <summary>
        /// Subscribers are notified but cannot mark the key as handled, because the return value
        /// always comes from the base method.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {         
            if (OnProcessCmdKey != null)
            {
                OnProcessCmdKey(this, new ProcessCmdKeyEventArgs(msg, keyData));
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion ProcessCmdKey

        /// <summary>
        /// Both SetStep and SetNextFocus use this panel, so every derived class must override it.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual Panel ContainerPanel
        {
            get
            {
                throw new System.NotImplementedException(
                    @"Pure virtual properties get_ContainerPanel");
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual Button CancelButton
        {
            get
            {
                throw new System.NotImplementedException(
                    @"Pure virtual properties get_CancelButton");
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual Button BackButton
        {
            get
            {
                throw new System.NotImplementedException(
                    @"Pure virtual properties get_BackButton");
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual Button NextButton
        {
            get
            {
                throw new System.NotImplementedException(
                    @"Pure virtual properties get_NextButton");
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual string TitleText
        {
            set
            {
                throw new System.NotImplementedException(
                    @"Pure virtual properties get_TitleText");
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual string DescriptionText
        {
            get
            {
                throw new System.NotImplementedException(
                    @"Pure virtual properties get_DescriptionText");
            }
            set
            {
                throw new System.NotImplementedException(
                    @"Pure virtual properties set_DescriptionText");
            }
        }

        /// <summary>
        /// Throws unless overridden, both when read and when written.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual System.Drawing.Color TitleTextColor
        {
            get
            {
                throw new System.NotImplementedException(
                    @"Pure virtual properties get_TitleTextColor");
            }
            set
            {
                throw new System.NotImplementedException(
                    @"Pure virtual properties set_TitleTextColor");
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual System.Drawing.Color LeftPanelTextColor
        {
            get
            {
                throw new System.NotImplementedException(
                    @"Pure virtual properties get_LeftPanelTextColor");
            }
            set
            {
                throw new System.NotImplementedException(
                    @"Pure virtual properties set_LeftPanelTextColor");
            }
        }

        /// <summary>
        /// The setter discards the value unless a derived class overrides it.
        /// </summary>
        public virtual string TitleFormText
        {
            set { }
        }

        /// <summary>
        /// Turns automatic scaling off, so the control keeps its designed pixel sizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "BaseWizardContainer";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Disposes components only when disposing is requested and the field is set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
    }
}
