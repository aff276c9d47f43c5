/*
 * Drives the accelerometer through the HTC sensor SDK and Windows CE coredll calls, and turns its
 * tilt readings into shake events. StartSensor signals a named service-start event and then opens
 * the sensor handle, which IsInitialized tests. StopSensor closes that handle and signals the stop
 * event. ReadDataFromSensor fills SensorData from the open handle. IsShakeDetected keeps counters
 * in fields across calls, so it must be fed successive samples.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

// HTC GSensor API 
namespace SenseControl
{
    public class HTCSensor
    {
        [DllImport("HTCSensorSDK")]
        private static extern IntPtr HTCSensorOpen(UInt32 uiSensor);

        [DllImport("HTCSensorSDK")]
        private static extern void HTCSensorClose(IntPtr hSensor);

        [DllImport("HTCSensorSDK")]
        private static extern UInt32 HTCSensorGetDataOutput(IntPtr hSensor, out HTCSensorData sensorData);

        /// <summary>
        /// Same SDK entry point as above, overloaded so the output is marshaled into the
        /// HTCSensorDataOld layout.
        /// </summary>
        [DllImport("HTCSensorSDK")]
        private static extern UInt32 HTCSensorGetDataOutput(IntPtr hSensor, out HTCSensorDataOld sensorDataOld);

        [DllImport("coredll.dll")]
        private static extern IntPtr CreateEvent(IntPtr securityAttb, bool manualReset, bool initialState, string name);

        [DllImport("coredll.dll")]
        private static extern bool EventModify(IntPtr handle, uint func);

        [DllImport("coredll.dll")]
        private static extern bool CloseHandle(IntPtr handle);

        /// <summary>
        /// Zero means no sensor is open; IsInitialized and every SDK call rely on this field.
        /// </summary>
        private IntPtr _hSensor = IntPtr.Zero;
        private const uint AccelerometerID = 1;
        private const double ShakeThreshold = 5.0;

        public HTCSensorData SensorData
        {
            get { return _sensorData; }
        }

        public HTCSensorDataOld SensorDataOld
        {
            get { return _sensorDataOld; }
        }
        
        public bool IsInitialized
        {
            get { return (_hSensor != IntPtr.Zero); }
        }

        /// <summary>
        /// Setting a named event goes through EventModify with the set code here.
        /// </summary>
        private bool SetEvent(IntPtr hEvent)
        {
            return EventModify(hEvent, EventFlags.EventSet);
        }

        public bool StartSensor()
        {
            const String sgHTC_GSENSOR_SERVICESTART = "HTC_GSENSOR_SERVICESTART";

            if (IsInitialized)
                return true;

            // The sensor is opened only after the start event is created and signaled; if creation
            // fails, the handle stays zero and false is returned.
            IntPtr hEvent = CreateEvent(IntPtr.Zero, true, false, sgHTC_GSENSOR_SERVICESTART);
            if (hEvent != IntPtr.Zero)
            {
                SetEvent(hEvent);
                CloseHandle(hEvent);
                _hSensor = HTCSensorOpen(AccelerometerID);				
            }

            return IsInitialized;
        }

		/// <summary>
		/// Both buffers are zeroed first, so with no open sensor SensorData reads as all zeros and
		/// the result is false.
		/// </summary>
		public bool ReadDataFromSensor()
		{
			bool nRet = false;

			_sensorData.Init();
			_sensorDataOld.Init();

			if(IsInitialized)
			{
				HTCSensorGetDataOutput(_hSensor, out _sensorData);
				nRet = true;
			}

			return nRet;
		}

        public bool StopSensor()
        {
            const String sgHTC_GSENSOR_SERVICESTOP = "HTC_GSENSOR_SERVICESTOP";

            if (IsInitialized)
            {
                HTCSensorClose(_hSensor);
                // The handle is cleared before the stop event is signaled, so true is returned
                // even if that event cannot be created.
                _hSensor = IntPtr.Zero;

                IntPtr hEvent = CreateEvent(IntPtr.Zero, true, false, sgHTC_GSENSOR_SERVICESTOP);
                if (hEvent != IntPtr.Zero)
                {
                    SetEvent(hEvent);
                    CloseHandle(hEvent);
                }
            }

            return (!IsInitialized);
        }
        
		/// <summary>
		/// Counters of above- and below-threshold readings, shared across IsShakeDetected calls and
		/// cleared together whenever either window is exceeded.
		/// </summary>
		public int DetectWindowCount = 0;
		public int ResetWindowCount = 0;
		private int FirstTimeEntryFlag = 0;
		private HTCSensorData _sensorData;
		private HTCSensorDataOld _sensorDataOld;

		public struct HTCSensorData
		{
			public Int16 tiltX;
			public Int16 tiltY;
			public Int16 tiltZ;
			public Int16 unknown1;
			public Int32 angleY;
			public Int32 angleX;
			public Int32 unknown2;

			public void Init() 
			{
				unknown2 = unknown2 = 0;
				angleX = angleY = 0;
				tiltX = tiltY = tiltZ = 0;
			}
		}

		public struct HTCSensorDataOld
		{
			public Int16 tiltX;
			public Int16 tiltY;
			public Int16 tiltZ;
			public Int16 unknown1;
			public Int32 angleY;
			public Int32 angleX;
			public Int32 unknown2;

			public void Init() 
			{
				unknown2 = unknown2 = 0;
				angleX = angleY = 0;
				tiltX = tiltY = tiltZ = 0;
			}
		}

		private class EventFlags
		{
			public const uint EventPulse = 0x00000001;
			public const uint EventReset = 0x00000002;        
			public const uint EventSet   = 0x00000003;        
		}

		/// <summary>
		/// The first call only arms the detector and returns false. Later calls take the distance
		/// between the old and new tilt vectors; for example, (0,0,0) to (3,4,0) is 5, which counts
		/// as quiet at threshold 5 because the test is strict. A shake is reported once
		/// above-threshold readings exceed detectwindow, so with detectwindow 2 the third such
		/// reading returns true.
		/// </summary>
		public bool IsShakeDetected(HTCSensorDataOld DataOld, HTCSensorData DataNew, 
                                    int threshold, int detectwindow, int resetwindow)
		{
			if(FirstTimeEntryFlag != 0)
			{
				double dOldX = Convert.ToDouble(DataOld.tiltX);
				double dOldY = Convert.ToDouble(DataOld.tiltY);
				double dOldZ = Convert.ToDouble(DataOld.tiltZ);
				double dNewX = Convert.ToDouble(DataNew.tiltX);
				double dNewY = Convert.ToDouble(DataNew.tiltY);
				double dNewZ = Convert.ToDouble(DataNew.tiltZ);
				DataOld.tiltX = DataNew.tiltX;
				DataOld.tiltY = DataNew.tiltY;
				DataOld.tiltZ = DataNew.tiltZ;

				double dDistance = Math.Sqrt(Math.Pow(dNewX-dOldX,2)+Math.Pow(dNewY-dOldY,2)+Math.Pow(dNewZ-dOldZ,2));
				if (dDistance > threshold)
				{
					DetectWindowCount++;
					if (DetectWindowCount > detectwindow)
					{
						DetectWindowCount = 0;
						ResetWindowCount = 0;
						return true; // Shake event
					}
				}
				else
				{
					ResetWindowCount++;
					if (ResetWindowCount > resetwindow)
					{
						DetectWindowCount = 0;
						ResetWindowCount = 0;
						return false;
					}
				}
			}
			FirstTimeEntryFlag = 1;

			return false;
		}
    }
}
