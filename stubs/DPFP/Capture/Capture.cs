// Stand-in for the fingerprint SDK's DPFP.Capture.Capture and its reader. The reader is a folder:
// it is connected while the folder exists, and every image file that appears there after
// StartCapture is one touch and one completed sample. The folder is the environment variable
// PUNCHIN_SAMPLES when set, else the app setting "DPFP.SampleFolder", else dpfp-samples in the
// temp folder.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Threading;

namespace DPFP.Capture
{
    public enum Priority
    {
        Normal,
        High,
        Exclusive
    }

    public enum CaptureFeedback
    {
        None,
        Good,
        LowContrast
    }

    /// <summary>
    /// Receives the reader's callbacks on the reader's thread.
    /// </summary>
    public interface EventHandler
    {
        void OnComplete(object Capture, string ReaderSerialNumber, Sample Sample);
        void OnFingerGone(object Capture, string ReaderSerialNumber);
        void OnFingerTouch(object Capture, string ReaderSerialNumber);
        void OnReaderConnect(object Capture, string ReaderSerialNumber);
        void OnReaderDisconnect(object Capture, string ReaderSerialNumber);
        void OnSampleQuality(object Capture, string ReaderSerialNumber, CaptureFeedback CaptureFeedback);
    }

    public class Capture
    {
        private const int POLLMILLISECONDS = 100;

        private readonly string m_strSerial;
        private ManualResetEvent m_stop;

        public EventHandler EventHandler { get; set; }

        public Capture(Priority priority) : this(null, priority)
        {
        }

        public Capture(string ReaderSerialNumber, Priority priority)
        {
            if (!Enum.IsDefined(typeof(Priority), priority))
                throw new ArgumentOutOfRangeException("priority", "Unknown capture priority.");
            m_strSerial = ReaderSerialNumber ?? "SAMPLEFOLDER";
        }

        internal static string SampleFolder
        {
            get
            {
                return Environment.GetEnvironmentVariable("PUNCHIN_SAMPLES")
                    ?? ConfigurationManager.AppSettings["DPFP.SampleFolder"]
                    ?? Path.Combine(Path.GetTempPath(), "dpfp-samples");
            }
        }

        /// <summary>
        /// Restarts the reader: files already in the folder are not touches.
        /// </summary>
        public void StartCapture()
        {
            StopCapture();
            ManualResetEvent stop = new ManualResetEvent(false);
            HashSet<string> seen = new HashSet<string>(Files(SampleFolder));
            m_stop = stop;
            Thread t = new Thread(() => Read(stop, seen));
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Does not wait for the reader thread, which may be inside a callback that waits for the
        /// caller's thread; no callback follows once it returns.
        /// </summary>
        public void StopCapture()
        {
            lock (this)
            {
                if (m_stop != null)
                    m_stop.Set();
                m_stop = null;
            }
        }

        private static string[] Files(string folder)
        {
            try
            {
                string[] files = Directory.GetFiles(folder);
                Array.Sort(files, StringComparer.Ordinal);
                return files;
            }
            catch (IOException)
            {
                return new string[0];
            }
        }

        private void Read(ManualResetEvent stop, HashSet<string> seen)
        {
            bool bConnected = false;
            Dictionary<string, long> sizes = new Dictionary<string, long>();
            while (!stop.WaitOne(POLLMILLISECONDS))
            {
                string folder = SampleFolder;
                if (Directory.Exists(folder) != bConnected)
                {
                    bConnected = !bConnected;
                    Raise(stop, h =>
                    {
                        if (bConnected) h.OnReaderConnect(this, m_strSerial);
                        else h.OnReaderDisconnect(this, m_strSerial);
                    });
                }
                if (!bConnected)
                    continue;
                foreach (string file in Files(folder))
                {
                    if (seen.Contains(file))
                        continue;
                    // A file is taken once its size has stayed the same for one poll.
                    long size = new FileInfo(file).Length;
                    long last;
                    if (size == 0 || !sizes.TryGetValue(file, out last) || last != size)
                    {
                        sizes[file] = size;
                        continue;
                    }
                    seen.Add(file);
                    sizes.Remove(file);
                    byte[] bytes;
                    try { bytes = File.ReadAllBytes(file); }
                    catch (IOException) { continue; }
                    Sample sample = new Sample(bytes);
                    Raise(stop, h => h.OnFingerTouch(this, m_strSerial));
                    Raise(stop, h => h.OnSampleQuality(this, m_strSerial, Processing.FeatureExtraction.Extract(bytes, null)));
                    Raise(stop, h => h.OnComplete(this, m_strSerial, sample));
                    Raise(stop, h => h.OnFingerGone(this, m_strSerial));
                }
            }
        }

        private void Raise(ManualResetEvent stop, Action<EventHandler> callback)
        {
            EventHandler handler = EventHandler;
            if (handler != null && !stop.WaitOne(0))
                callback(handler);
        }
    }
}
