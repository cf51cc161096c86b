using System;
using System.Windows.Forms;

namespace DorbeVex.Library.Core
{
    /// <summary>
    /// Suspends a control's layout until disposed: <c>using (new LayoutUpdater(control)) { ... }</c>.
    /// </summary>
    public sealed class LayoutUpdater : IDisposable
    {
        private readonly Control control;

        public LayoutUpdater(Control control)
        {
            this.control = control;
            control.SuspendLayout();
        }

        public void Dispose()
        {
            control.ResumeLayout();
        }
    }
}
