// Stands in for NTwain.TwainSession: a scanner session with one source that "scans" the image file named by the environment variable SCAN_IMAGE.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using NTwain.Data;

namespace NTwain
{
    public enum SourceEnableMode
    {
        NoUI,
        ShowUI
    }

    public class WindowsFormsMessageLoopHook
    {
        public WindowsFormsMessageLoopHook(IntPtr handle)
        {
        }
    }

    public class TransferReadyEventArgs : EventArgs
    {
        public bool CancelAll { get; set; }
    }

    public class TransferErrorEventArgs : EventArgs
    {
    }

    public class DataTransferredEventArgs : EventArgs
    {
        internal DataTransferredEventArgs(string fileDataPath)
        {
            FileDataPath = fileDataPath;
        }

        /// <summary>
        /// Always zero: the image comes as a file.
        /// </summary>
        public IntPtr NativeData
        {
            get { return IntPtr.Zero; }
        }

        public string FileDataPath { get; private set; }

        public Stream GetNativeImageStream()
        {
            return null;
        }
    }

    public class PlatformInfo
    {
        public static PlatformInfo Current { get; } = new PlatformInfo();

        public Logger Log { get; } = new Logger();

        public class Logger
        {
            public void Info(string message)
            {
                System.Diagnostics.Trace.WriteLine(message);
            }
        }
    }

    /// <summary>
    /// States follow TWAIN: 2 manager closed, 3 manager open, 4 source open, 5 source enabled,
    /// 6 transfer ready, 7 transferring.
    /// </summary>
    public class TwainSession : IEnumerable<DataSource>
    {
        private readonly DataSource _source;

        public TwainSession(TWIdentity appId)
        {
            _source = new DataSource(this);
        }

        internal static string ImagePath
        {
            get { return Environment.GetEnvironmentVariable("SCAN_IMAGE"); }
        }

        public event EventHandler StateChanged;
        public event EventHandler<TransferErrorEventArgs> TransferError;
        public event EventHandler<DataTransferredEventArgs> DataTransferred;
        public event EventHandler SourceDisabled;
        public event EventHandler<TransferReadyEventArgs> TransferReady;

        public int State { get; private set; } = 2;

        public DataSource CurrentSource { get; internal set; }

        /// <summary>
        /// When set, a transfer is posted to it and so runs after Enable returns.
        /// </summary>
        public SynchronizationContext SynchronizationContext { get; set; }

        public ReturnCode Open(WindowsFormsMessageLoopHook messageLoopHook)
        {
            ChangeState(3);
            return ReturnCode.Success;
        }

        public ReturnCode Close()
        {
            ChangeState(2);
            return ReturnCode.Success;
        }

        public void ForceStepDown(int state)
        {
            if (state < 4)
                CurrentSource = null;
            if (state < State)
                ChangeState(state);
        }

        public IEnumerator<DataSource> GetEnumerator()
        {
            yield return _source;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal void ChangeState(int state)
        {
            State = state;
            StateChanged?.Invoke(this, EventArgs.Empty);
        }

        internal ReturnCode Transfer()
        {
            string path = ImagePath;
            if (!File.Exists(path))
                return ReturnCode.Failure;
            ChangeState(5);
            if (SynchronizationContext != null)
                SynchronizationContext.Post(s => Scan(path), null);
            else
                Scan(path);
            return ReturnCode.Success;
        }

        private void Scan(string path)
        {
            ChangeState(6);
            TransferReadyEventArgs ready = new TransferReadyEventArgs();
            TransferReady?.Invoke(this, ready);
            if (!ready.CancelAll)
            {
                ChangeState(7);
                DataTransferred?.Invoke(this, new DataTransferredEventArgs(path));
                ChangeState(6);
            }
            ChangeState(5);
            ChangeState(4);
            SourceDisabled?.Invoke(this, EventArgs.Empty);
        }
    }
}
