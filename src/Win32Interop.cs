/*
 * Declares P/Invoke signatures from coredll.dll for finding windows and sending them messages,
 * with window handles passed as int.
 */
using System.Runtime.InteropServices;

namespace SenseControl
{
    public class Win32Interop
    {


        /// <summary>
        /// Returns 0 when no matching window exists, and callers test for that value.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "FindWindow")]
		public static extern int FindWindow(string strClassName, string strWindowName);
        
        [DllImport("coredll.dll", EntryPoint = "FindWindowEx")]
		public static extern int FindWindowEx(int hwndParent, int hwndChildAfter,string strClassName, string strWindowName);
        
        /// <summary>
        /// LPWStr marshals lParam as a wide (UTF-16) string, as coredll expects.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "SendMessage")]
		public static extern int SendMessage(int hWnd, int Msg, int wParam, [MarshalAs(UnmanagedType.LPWStr)]string lParam);

		/// <summary>
		/// The integer-lParam overload, used by the player command methods, which always pass 0.
		/// </summary>
		[DllImport("coredll.dll", EntryPoint = "SendMessage")]
		public static extern int SendMessage(int hWnd, int Msg, int wParam, int lParam);
	}
}
