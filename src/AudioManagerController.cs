/*
 * Controls a player window through Windows CE messages and launches related programs from fixed
 * paths. FindAudioManagerWindow, called directly or through IsAudioManagerRunning, stores the
 * window handle in _iHandle. Every command method reads that handle and sends message 0x0401 with
 * its command code as wParam. Until a search finds the window the handle stays 0, so commands
 * issued earlier never reach a window. RunStartup adds or removes a startup-folder shortcut to the
 * program.
 */
using System;

using System.IO;
using SenseControl;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Microsoft.Win32;

namespace SenseControl
{
    /// <summary>
    /// Play, Pause, Prev and Next throw this and catch it themselves; Shuffle lets it reach the
    /// caller.
    /// </summary>
    class AudioManagerWindowNotFoundException : Exception
    {
        public AudioManagerWindowNotFoundException() : base() { }
    }

    class AudioManagerController
    {
        const int AM_Play = 1;
        const int AM_Pause = 3;
        const int AM_Prev = 7;
        const int AM_Next = 5;
        const int AM_Shuffle = 10;

        /// <summary>
        /// Because SetLastError is set, Marshal.GetLastWin32Error can report why the call returned
        /// false.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "SHCreateShortcut", SetLastError = true)]
        public static extern bool SHCreateShortcut(
            string shortcut,
            string target);

        /// <summary>
        /// Holds the handle from the last FindAudioManagerWindow call; 0 means the window was not
        /// found or never searched for.
        /// </summary>
        int _iHandle;

        public void Play()
        {
            // The empty catch swallows both the missing-handle exception and any interop failure,
            // so Play returns normally either way.
            try
            {
                if (_iHandle == 0)
                { throw new AudioManagerWindowNotFoundException(); }
                Win32Interop.SendMessage(_iHandle, 0x0401, AM_Play, 0);
            }
            catch
            { }
        }
        public void Pause()
        {
            try
            {
                if (_iHandle == 0)
                { throw new AudioManagerWindowNotFoundException(); }
                Win32Interop.SendMessage(_iHandle, 0x0401, AM_Pause, 0);
            }
            catch
            { }
        }
        public void Prev()
        {
            try
            {
                if (_iHandle == 0)
                { throw new AudioManagerWindowNotFoundException(); }
                Win32Interop.SendMessage(_iHandle, 0x0401, AM_Prev, 0);
            }
            catch
            { }
        }
        public void Next()
        {
            try
            {
                if (_iHandle == 0)
                { throw new AudioManagerWindowNotFoundException(); }
                Win32Interop.SendMessage(_iHandle, 0x0401, AM_Next, 0);
            }
            catch
            { }
        }
		/// <summary>
		/// This method has no try block, so a zero handle reaches the caller as
		/// AudioManagerWindowNotFoundException.
		/// </summary>
		public void Shuffle()
		{
			if(_iHandle == 0)
			{
				throw new AudioManagerWindowNotFoundException();
			}
			Win32Interop.SendMessage(_iHandle, 0x0401, AM_Shuffle, 0);
		}
        
        public bool IsAudioManagerRunning()
        {
            if (FindAudioManagerWindow())
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Each call overwrites _iHandle, setting it to 0 if the window has since closed.
        /// </summary>
        public bool FindAudioManagerWindow()
        {
            _iHandle = Win32Interop.FindWindow("AUDIO_MANAGER_ENG", "");
            return _iHandle != 0;
        }
        public bool IsManilaRunning()
        {

            return Terranova.API.ProcessCE.IsRunning(@"\Windows\manila.exe");
        }

        public void StartAudioManager()
        {
            Process process = new Process();
            process.StartInfo.FileName = @"\Windows\HTC_AudioManager_eng.lnk";
            process.StartInfo.Arguments = "";
            process.Start();
            // Dispose releases only the Process component; the started program keeps running.
            process.Dispose();
        }
        public void StartAudioBooster()
        {
            Process process = new Process();
            process.StartInfo.FileName = @"\Windows\AudioBooster.exe";
            process.StartInfo.Arguments = "";
            process.Start();
            process.Dispose();
        }
        public void StartAccCalibrator()
        {
            Process process = new Process();
            process.StartInfo.FileName = @"\Windows\AccelerometerCalibrator.exe";
            process.StartInfo.Arguments = "";
            process.Start();
            process.Dispose();
        }


        /// <summary>
        /// When true, the target path is quoted so the spaces in it survive. When false, the
        /// shortcut is deleted, and File.Delete raises no error if the file is absent.
        /// </summary>
        public void RunStartup(bool RunOnStartup)
        {
            if (RunOnStartup)
            {
                SHCreateShortcut(@"\Windows\StartUp\MuSense.lnk",
                     "\"\\Program Files\\MuSense\\MuSense.exe\"");
            }

            if (!RunOnStartup)
            {
                TryToDelete(@"\Windows\StartUp\MuSense.lnk");
            }


        }

        /// <summary>
        /// Returns false only for IOException; other exceptions, such as
        /// UnauthorizedAccessException, propagate.
        /// </summary>
        static bool TryToDelete(string f)
        {
            try
            {
                File.Delete(f);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }

}
