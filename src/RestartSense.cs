/*
 * Restarts the Today-screen plug-in by turning its registry Enabled value off and back on. After
 * each change it broadcasts a settings-change message so listeners reload.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
namespace SenseControl
{
  
      public class RestartSense
      {
          public const int HWND_BROADCAST = 0xffff;
          public const int WM_WININICHANGE= 0x001A;

          [DllImport("coredll.dll")]
          public static extern int PostMessage(IntPtr hWnd, uint msg, int wParam, int lParam);

          public static void RestartManila()
          {
              // The key is opened writable. OpenSubKey returns null if the key does not exist, and
              // the following SetValue call then fails.
              RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Today\Items\HTC Sense", true);
              RegKey.SetValue("Enabled", 0);
              PostMessage((IntPtr)HWND_BROADCAST, WM_WININICHANGE, 0xF2, 0);
              // The one-second pause lets the disable take effect before the plug-in is
              // re-enabled.
              Thread.Sleep(1000);
              RegKey.SetValue("Enabled", 1);
              PostMessage((IntPtr)HWND_BROADCAST, WM_WININICHANGE, 0xF2, 0);
              RegKey.Close();
          }
      }
    }
