// Stand-in for the MSComm ActiveX control (AxMSCommLib.AxMSComm). It needs COM, which this
// machine does not have, so this small replacement keeps only the members the window calls.
// PortOpen = true opens the port's device: the file COM<CommPort> in the working folder, a link to
// a tty or, with stubs/meter.sh, to a pseudo-terminal. A thread reads whatever arrives and raises
// OnComm with CommEvent 2 (receive) on the window's thread. Settings is kept as given; the line is
// read as the device is set.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
namespace AxMSCommLib
{
    public class AxMSComm : Control, ISupportInitialize
    {
        /// <summary>
        /// Linux open flags: read only, O_NOCTTY and O_NONBLOCK, so a read with nothing waiting
        /// returns at once and the reader can see the port being closed.
        /// </summary>
        private const int openFlags = 0x100 | 0x800;
        private const short comEvReceive = 2;//收到数据事件
        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);
        [DllImport("libc")]
        private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")]
        private static extern int close(int fd);
        /// <summary>
        /// What has arrived and not been read through Input yet.
        /// </summary>
        private readonly StringBuilder inBuffer = new StringBuilder();
        private int nHandle = -1;
        private Thread readThread;
        private volatile bool bOpen = false;

        public event EventHandler OnComm;
        public AxHost.State OcxState { get; set; }
        public short CommPort { get; set; }
        public string Settings { get; set; }
        public short CommEvent { get; private set; }

        public bool PortOpen
        {
            get
            {
                return bOpen;
            }
            set
            {
                if (value == bOpen)
                {
                    return;
                }
                if (value)
                {
                    string strDevice = "COM" + CommPort;
                    nHandle = open(strDevice, openFlags);
                    if (nHandle < 0)
                    {
                        throw new COMException(strDevice + " can't be opened (errno " + Marshal.GetLastWin32Error() + ")");
                    }
                    bOpen = true;
                    readThread = new Thread(ReadPort);
                    readThread.IsBackground = true;
                    readThread.Start();
                }
                else
                {
                    bOpen = false;
                    readThread.Join();
                    close(nHandle);
                    nHandle = -1;
                }
            }
        }

        /// <summary>
        /// Reading takes the text, as MSComm's Input does with InputLen 0.
        /// </summary>
        public object Input
        {
            get
            {
                lock (inBuffer)
                {
                    string strText = inBuffer.ToString();
                    inBuffer.Length = 0;
                    return strText;
                }
            }
        }

        public short InBufferCount
        {
            get
            {
                lock (inBuffer)
                {
                    return (short)inBuffer.Length;
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void ReadPort()
        {
            byte[] buffer = new byte[1024];
            while (bOpen)
            {
                int nCount = (int)read(nHandle, buffer, (IntPtr)buffer.Length);
                if (nCount <= 0)
                {
                    Thread.Sleep(50);
                    continue;
                }
                lock (inBuffer)
                {
                    inBuffer.Append(Encoding.ASCII.GetString(buffer, 0, nCount));
                }
                BeginInvoke(new MethodInvoker(RaiseReceive));
            }
        }

        private void RaiseReceive()
        {
            if (InBufferCount == 0 || OnComm == null)
            {
                return;
            }
            CommEvent = comEvReceive;
            OnComm(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PortOpen = false;
            }
            base.Dispose(disposing);
        }
    }
}
