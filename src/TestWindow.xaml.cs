/*
 * Declares a WPF window and the Win32 interop it can draw on: window-style and positioning
 * constants, P/Invoke imports for reparenting a window and for reading or writing its style, and a
 * helper that finds running processes with a visible main window. SetWindowLong picks the 32-bit
 * or 64-bit user32 export by pointer size, so callers use one method on either platform. The
 * constructor logs first and then loads the XAML.
 */
using CustomInstaller.Logger;
using CustomInstaller.Util;
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Interop;

namespace CustomInstaller
{
    /// <summary>
    /// Interaction logic for TestWindow.xaml
    /// </summary>
    public partial class TestWindow : Window
    {
        /// <summary>
        /// GWL_ values are nIndex arguments for GetWindowLong and SetWindowLong, WS_ and WS_EX_
        /// values are style bits, and SWP_ values are SetWindowPos flags.
        /// </summary>
        public const int GWL_WNDPROC = (-4);
        public const int GWL_STYLE = -16;
        public const int WS_CHILD = 0x40000000;
        public const int WS_THICKFRAME = 0x00040000;
        public const int SWP_NOZORDER = 0x0004;

        public const int SWP_NOACTIVATE = 0x0010;
        /// <summary>
        /// These are typed long because 0x80000000 does not fit in a signed int, so passing one to
        /// the int dwNewLong parameter needs an explicit cast.
        /// </summary>
        public const long WS_POPUP = 0x80000000L;
        public const long WS_CAPTION = 0x00C00000L;
        public const long WS_EX_TRANSPARENT = 0x00000020L;
        public const long WS_EX_LAYERED = 0x00080000;

        public const long WS_MAXIMIZEBOX = 0x00010000L;
        public const long WS_MINIMIZEBOX = 0x00020000L;

        public const long WS_CHILDWINDOW = 0x40000000L;
        public const long WS_VISIBLE = 0x10000000L;
        public const long WS_DISABLED = 0x08000000L;
        public const long WS_GROUP = 0x00020000L;

        public const long WS_EX_WINDOWEDGE = 0x00000100L;
        public const long WS_EX_DLGMODALFRAME = 0x00000001L;
        [DllImport("user32.dll", SetLastError = true)]
        public static extern int SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
        /// <summary>
        /// On 32-bit Windows, user32 exports only SetWindowLong and not SetWindowLongPtr, so the
        /// wrapper below needs both imports; in both, the new value is a 32-bit int.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLong", CharSet = CharSet.Auto)]
        public static extern IntPtr SetWindowLongPtr32(HandleRef hWnd, int nIndex, int dwNewLong);
        [DllImport("user32.dll", EntryPoint = "SetWindowLongPtr", CharSet = CharSet.Auto)]
        public static extern IntPtr SetWindowLongPtr64(HandleRef hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", EntryPoint = "GetWindowLongA", SetLastError = true)]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);


        /// <summary>
        /// Keeps a process only if its ProcessName matches one of names exactly, compared
        /// case-sensitively and without the ".exe" suffix, and only if it still has a main window.
        /// If names is empty, the result is an empty array.
        /// </summary>
        public static Process[] getWechatProgress(params String[] names)
        {
            Process[] processes = Process.GetProcesses();
            // HasExited and MainWindowHandle can throw for processes that exit or cannot be opened
            // while the list is being filtered; such a process is left out.
            var query = processes.Where(p =>
            {
                try
                {
                    return names.Contains(p.ProcessName) && !p.HasExited && p.MainWindowHandle != IntPtr.Zero;
                }
                catch (Exception ex) when (ex is InvalidOperationException || ex is System.ComponentModel.Win32Exception)
                {
                    return false;
                }
            });

            // ToArray runs the filter once, at call time; the returned Process objects are not
            // disposed here.
            return query.ToArray();
        }


        public static IntPtr SetWindowLong(HandleRef hWnd, int nIndex, int dwNewLong)
        {
            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one.
            if (IntPtr.Size == 4)
            {
                return SetWindowLongPtr32(hWnd, nIndex, dwNewLong);
            }

            return SetWindowLongPtr64(hWnd, nIndex, dwNewLong);

        }

        public TestWindow()
        {
            Logger.Logger.Info("初始化组件");
            InitializeComponent();
        }

        private void btn_Combin_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }
    }
}
