using System.Runtime.InteropServices;

namespace SenseControl
{
    /// <summary>
    /// Handles are passed as 32-bit int. A return value of 0 means no window matched.
    /// </summary>
    public class Win32Interop
    {


        [DllImport("coredll.dll", EntryPoint = "FindWindow")]
		public static extern int FindWindow(string strClassName, string strWindowName);
        
        [DllImport("coredll.dll", EntryPoint = "FindWindowEx")]
		public static extern int FindWindowEx(int hwndParent, int hwndChildAfter,string strClassName, string strWindowName);
        
        /// <summary>
        /// LPStr marshals lParam as an ANSI string.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "SendMessage")]
		public static extern int SendMessage(int hWnd, int Msg, int wParam, [MarshalAs(UnmanagedType.LPStr)]string lParam);

		[DllImport("coredll.dll", EntryPoint = "SendMessage")]
		public static extern int SendMessage(int hWnd, int Msg, int wParam, int lParam);
	}
}
