/*
 * Adjusts system volume by sending the message WMAppCom through SendMessageW to this form's own
 * window handle, with an up, down or mute command value in the lParam. Each call needs the form's
 * Handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BreakingoutGame
{
  public class Sound : Form
  {
    private const int AppComMute = 524288;
    private const int AppComUp = 655360;
    private const int AppComDown = 589824;
    private const int WMAppCom = 793;

    [DllImport("User32.dll")]
    public static extern IntPtr SendMessageW(IntPtr hwnd, int msg, IntPtr WParam, IntPtr LParam);

    public void up()
    {
      Sound.SendMessageW(this.Handle, WMAppCom, this.Handle, new IntPtr(AppComUp));
    }

    public void down()
    {
      Sound.SendMessageW(this.Handle, WMAppCom, this.Handle, new IntPtr(AppComDown));
    }

    public void mute()
    {
      Sound.SendMessageW(this.Handle, WMAppCom, this.Handle, new IntPtr(AppComMute));
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.ClientSize = new System.Drawing.Size(284, 262);
      this.Name = "Sound";
      this.Load += new System.EventHandler(this.Sound_Load);
      this.ResumeLayout(false);
    }

    private void Sound_Load(object sender, EventArgs e)
    {
    }
  }
}
