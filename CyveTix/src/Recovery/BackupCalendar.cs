using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorbeVex.Common;
using DorbeVex.UI;
using System.Resources;

namespace CyveTix.Recovery
{
  /// <summary>
  /// Summary description for BackupCalendar.
  /// </summary>
  public class BackupCalendar : MonthCalendar
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Adds the calendar to the given container, so disposing the container also disposes the
    /// calendar. A null container throws here.
    /// </summary>
    public BackupCalendar(System.ComponentModel.IContainer container) 
    {
      container.Add(this);
      InitializeComponent();
    }

    public BackupCalendar()
    {
      InitializeComponent();
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Managed components are released only on an explicit Dispose, never from the finalizer
      // path.
      if ( disposing )
      {
        if( components != null )
          components.Dispose();
      }
      base.Dispose( disposing );
    }
	
    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(204)));
        components = new System.ComponentModel.Container();
    }
    #endregion
  }
}
