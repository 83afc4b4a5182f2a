/*
 * Brings a top-level window to the front by its title. ExistWindow calls FindWindow with only a
 * window name, activates any nonzero handle and reports whether one was found. The Window overload
 * passes its Title through.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace SharedNetExam
{
    public static class WinAPI
    {
        #region WIN API
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern int FindWindow(string ClassName, string WindowName);

        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern IntPtr SetForegroundWindow(int hWnd);
        #endregion

        public static void SetForegroundWindow(Window window)
        {
            ExistWindow(window.Title);
        }

        public static bool ExistWindow(string Title)
        {
            int id = FindWindow(null, Title);
            if (id != 0)
                SetForegroundWindow(id);
            return id != 0;
        }
    }
}
