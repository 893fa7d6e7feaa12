// Stand-in for System.Windows.Forms.Form, which .NET has only on Windows: just the members that
// Sound uses. It opens no window; Handle is the zero handle, which the User32 stand-in ignores.
using System;
using System.Drawing;

namespace System.Windows.Forms
{
    public class Form
    {
        public IntPtr Handle { get; } = IntPtr.Zero;
        public string Name { get; set; }
        public Size ClientSize { get; set; }
        public event EventHandler Load;

        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }
    }
}
