/*
 * Win32 interop used to give windows non-rectangular shapes. Each RoundControl method builds a
 * rounded-rectangle region the size of the control, assigns it to the control's window with
 * SetWindowRgn (redrawing), then calls DeleteObject on the region handle. Sizes are read once, so
 * a control resized later keeps its old outline.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EposControl
{
    public class RoundOK
    {
        /// <summary>
        /// x1,y1 and x2,y2 are the corners; x3,y3 are the width and height of the ellipse rounding
        /// each corner, so 16 gives an 8-pixel corner radius.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern int CreateRoundRectRgn
        (
            int x1,
            int y1,
            int x2,
            int y2,
            int x3,
            int y3
        );

        [DllImport("user32.dll", EntryPoint = "SetWindowRgn")]
        public static extern int SetWindowRgn(IntPtr hwnd, int hRgn, bool bRedraw);

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern int DeleteObject(
        int hObject
        );

        [DllImport("user32.dll")]
        public static extern int SendMessage
        (
        IntPtr hWnd,        // handle to destination window
        Int32 Msg,          // message
        Int32 wParam,       // first message parameter
        Int32 lParam        // second message parameter
        );

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        
    }
    public class RoundControl
    {
        public static void SetFormRoundRectRgn(Form form, int rgnRadius)
        {
            int rgn = 0;
            // The region is in the form's window coordinates, starting at 0,0. Reading Handle
            // creates the window if it does not exist yet.
            rgn = RoundOK.CreateRoundRectRgn(0, 0, form.Width, form.Height, rgnRadius, rgnRadius);
            RoundOK.SetWindowRgn(form.Handle, rgn, true);
            RoundOK.DeleteObject(rgn);
        }

  public  static void SetPanelRoundRectRgn(Panel panel, int rgnRadius)
        {
            int rgn = 0;
            rgn = RoundOK.CreateRoundRectRgn(0, 0, panel.Width, panel.Height, rgnRadius, rgnRadius);
            RoundOK.SetWindowRgn(panel.Handle, rgn, true);
            RoundOK.DeleteObject(rgn);
        }

  public static void SetLabelRoundRectRgn(Label label, int rgnRadius)
        {
            // Returns without changes on Unix, where gdi32 and user32 cannot be loaded, so the
            // label keeps its square shape there.
            if (Environment.OSVersion.Platform == PlatformID.Unix) return;
            int rgn = 0;
            rgn = RoundOK.CreateRoundRectRgn(0, 0, label.Width, label.Height, rgnRadius, rgnRadius);
            RoundOK.SetWindowRgn(label.Handle, rgn, true);
            RoundOK.DeleteObject(rgn);
        }


     
        
    }
}
