/*
 * Covers a parent control with a gray panel, centered in the parent's display area, that shows a
 * progress image and a message, and disables a chosen control while the panel is up. ShowBox is
 * the entry point: it moves onto the parent's UI thread and runs the constructor, which sizes and
 * centers the panel, puts it in front of the parent's other children, disables the target control
 * and sets the text. Every access to the parent or the disabled control goes through InvokeMethod,
 * so callers on worker threads can use the box. Disposing the box removes it from the parent and
 * enables the control again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DorbeVex.Common;

namespace DorbeVex.UI
{
    /// <summary>
    /// This is a graphical control that mostly grays, the control it is handed the same size
    /// as the parent, then displays a mesage at the center telling the user to wait for n operations to complete.
    /// </summary>
    public class WaitBox : UserControl
    {
        /// <summary>
        /// Switched off while the box is shown and back on in Dispose; it may differ from the
        /// parent, and when it is null nothing is disabled.
        /// </summary>
        private Control _controlToDisable;

        #region Ctor

        /// <summary>
        /// Builds a box with no child controls and no parent; ShowBox returns it for a null parent,
        /// and SetMessage and Dispose check _parent first, so calls on it only log.
        /// </summary>
        protected WaitBox()
        {
        }

        protected WaitBox( string message, Control parentControl, IAsyncResult[] asyncResults ) :
            this( message, parentControl, parentControl, asyncResults )
        {
        }

        protected WaitBox( string message, Control parentControl, Control controlToDisable, IAsyncResult[] asyncResults )
        {
            InitializeComponent();
            this.BackgroundImage = ImageResource.WaitBoxBackground;
            // LinkParent must run before SetControlState and SetMessage, because both read _parent
            // and LinkParent is what assigns it.
            LinkParent( parentControl );
            _controlToDisable = controlToDisable;
            SetControlState( false );
            this.SetMessage( message );
            InvokeMethod( parentControl, UpdateProgress );
        }

        #endregion

        /// <summary>
        /// Runs on the parent's thread, so _parent must already be set; the constructor passes
        /// false and Dispose passes true.
        /// </summary>
        private void SetControlState( bool controlState )
        {
            if( _controlToDisable != null )
            {
                InvokeMethod( _parent, delegate()
                                           {
                                               _controlToDisable.Enabled = controlState;
                                           } );
            }
        }

        private void UpdateProgress()
        {
            pcbAjaxProgress.Image = ImageResource.WaitAjaxSmall;
            pcbAjaxProgress.Refresh();
        }

        #region Static Methods

        public static WaitBox ShowBox( string message, Control parentControl )
        {
            return ShowBox( message, parentControl, parentControl, new IAsyncResult[] { } );
        }

        public static WaitBox ShowBox( string message, Control parentControl, Control controlToDisable )
        {
            return ShowBox( message, parentControl, controlToDisable, new IAsyncResult[] { } );
        }

        /// <summary>
        /// When called off the parent's UI thread, this method calls itself again through Invoke,
        /// so the constructor only ever runs on that thread and the caller blocks until the
        /// attached box is returned.
        /// </summary>
        public static WaitBox ShowBox( string message, Control parentControl, Control controlToDisable, IAsyncResult[] asyncResults )
        {
            if( parentControl == null )
            {
                SysLog.Info( "ShowBox: parent == [null]; message == [{0}]", message );
                return new WaitBox();
            }

            if( parentControl.InvokeRequired )
            {
                ShowDelegate deletgate = new ShowDelegate( ShowBox );
                return (WaitBox)parentControl.Invoke( deletgate, new object[] { message, parentControl, controlToDisable, asyncResults } );
            }
            else
            {
                return new WaitBox( message, parentControl, controlToDisable, asyncResults );
            }
        }

        #endregion

        /// <summary>
        /// The label may only be touched on the box's own thread, so the update is marshalled there
        /// when needed; with no parent the text is logged and dropped.
        /// </summary>
        public void SetMessage( string text )
        {
            if( _parent == null )
            {
                SysLog.Info( "SetMessage: parent == [null]; text == [{0}]", text );
                return;
            }
            
            if( this.InvokeRequired )
            {
                SetTextDelegate deletgate = new SetTextDelegate( UpdateMessageText );
                this.Invoke( deletgate, new object[] { text } );
            }
            else
            {
                UpdateMessageText( text );
            }
        }

        private void UpdateMessageText( string text )
        {
            lblMessage.Text = text;
            lblMessage.Refresh();
        }

        public void SetAsyncResults( IAsyncResult[] asyncResults )
        {
            // Ignore them for now
        }

        #region private methods

        /// <summary>
        /// Shrinks the box to 40 pixels less than the parent in each dimension where the parent is
        /// smaller, then centers it in the parent's display rectangle. Example: a 200 by 100 box in
        /// a 400 by 300 area gets hExtra 200 and vExtra 200, so its Location is (100, 100).
        /// </summary>
        private void LinkParent( Control parentControl )
        {
            const int MARGIN_REDUCTION = 40;
            // Will this fit in the parent?
            if( parentControl.Height < this.Height )
            {
                this.Height = parentControl.Height - MARGIN_REDUCTION;
            }
            if( parentControl.Width < this.Width )
            {
                this.Width = parentControl.Width - MARGIN_REDUCTION;
            }

            // Where does it belong in the parent?
            int vNudge, hNudge, vExtra, hExtra;
            Rectangle rect = parentControl.DisplayRectangle;
            vNudge = rect.Height;
            hNudge = parentControl.DisplayRectangle.Width;
            vExtra = vNudge - this.Height;
            hExtra = hNudge - this.Width;
            vNudge = vExtra / 2;
            hNudge = hExtra / 2;
            
            // Set it up
            this.Anchor = AnchorStyles.None;
            // With Anchor set to None the box is not stretched when the parent resizes; the
            // location is the centering offset computed above.
            this.Location = new Point( hNudge, vNudge );

            // Attach it to the parent
            _parent = parentControl;
            
            InvokeMethod( _parent, delegate()
                                      {
                                          _parent.Controls.Add( this );
                                      } );

            // Best seen
            InvokeMethod( _parent, delegate()
                                      {
                                          // Index 0 is the top of the parent's z-order, so the box
                                          // draws over the parent's other children.
                                          _parent.Controls.SetChildIndex( this, 0 );
                                      } );
        }

        /// <summary>
        /// Suspending layout makes the parent lay out once, after the removal; Dispose calls this
        /// through InvokeMethod.
        /// </summary>
        private void RemoveFromParent()
        {
            _parent.SuspendLayout();
            _parent.Controls.Remove( this );
            _parent.ResumeLayout();
        }

        private delegate void Action();

        /// <summary>
        /// Runs action synchronously on the control's UI thread, through Control.Invoke when the
        /// caller is on another thread and directly otherwise.
        /// </summary>
        private static void InvokeMethod( Control control, Action action )
        {
            if( control.InvokeRequired )
            {
                control.Invoke( action );
            }
            else
            {
                action();
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitBox));
            this.pcbAjaxProgress = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAjaxProgress)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pcbAjaxProgress
            // 
            resources.ApplyResources(this.pcbAjaxProgress, "pcbAjaxProgress");
            this.pcbAjaxProgress.Name = "pcbAjaxProgress";
            this.pcbAjaxProgress.TabStop = false;
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.ForeColor = System.Drawing.Color.Black;
            this.lblMessage.Name = "lblMessage";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 3, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pcbAjaxProgress);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.lblMessage);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // WaitBox
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "WaitBox";
            ((System.ComponentModel.ISupportInitialize)(this.pcbAjaxProgress)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Only a box with a parent is cleaned up. It is detached, and the disabled control is
        /// enabled again in the finally block even if detaching throws (the error is logged). The
        /// base disposal then runs on the box's own thread. A box without a parent only logs.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( _parent == null )
            {
                SysLog.Debug( "WaitBox disposing=[{0}]", disposing );
                return;
            }

            if( disposing && _parent != null )
            {
                try
                {
                    InvokeMethod( _parent, RemoveFromParent );
                }
                catch( Exception e )
                {
                    SysLog.Error( e );
                }
                finally
                {
                    SetControlState( true );
                }
            }

            InvokeMethod( this, delegate()
                                    {
                                        base.Dispose( disposing );
                                    } );
        }


        #region Member Data

        private PictureBox pcbAjaxProgress;
        private Label lblMessage;
        private Control _parent;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel2;

        #endregion


        private delegate WaitBox ShowDelegate(string message, Control parentControl, Control controlToDisable, IAsyncResult[] asyncResults);
        private delegate void SetTextDelegate(string text);
    }
}
