/*
 * Watches a file named on the command line and restarts a process once that file stops being
 * written. On load the form starts a one-second timer. Each tick checks how long ago the file was
 * last written; while that is under the timeout, the form shows the seconds left and rearms the
 * timer. Once the timeout is reached, it kills the acad process with the id passed in, starts a
 * new instance through COM late binding, sets two variables on its active document, sends a
 * command and exits. A missing file also ends the program.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BachPublishRegulator
{
    [ComImport(), Guid("00000016-0000-0000-C000-000000000046"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMessageFilter
    {
        [PreserveSig]
        int HandleInComingCall(
            int dwCallType,
            System.IntPtr hTaskCaller,
            int dwTickCount,
            System.IntPtr lpInterfaceInfo);

        [PreserveSig]
        int RetryRejectedCall(
            System.IntPtr hTaskCallee,
            int dwTickCount,
            int dwRejectType);

        [PreserveSig]
        int MessagePending(
            System.IntPtr hTaskCallee,
            int dwTickCount,
            int dwPendingType);
    }

    public class RegulatorForm : Form, IMessageFilter
    {
        [DllImport("ole32.dll")]
        static extern int CoRegisterMessageFilter(IMessageFilter lpMessageFilter, out IMessageFilter lplpMessageFilter);

        const string publishingText = "Publishing... ";

        /// <summary>
        /// Command-line arguments are parsed on the first tick only.
        /// </summary>
        bool _firstRun = true;
        string _xmlPath = "";
        int _timeout = 30;
        string _processId = "";
        string _version = "";

        System.Timers.Timer _timer;
        int _delay;

        public RegulatorForm()
        {
            InitializeComponent();
            IMessageFilter oldFilter;
            // Registers this form as the COM message filter of the constructing thread, the same
            // thread that later makes the late-bound calls; the previous filter is discarded.
            CoRegisterMessageFilter(this, out oldFilter);
        }
        void OnLoad(object sender, EventArgs e)
        {
            // Elapsed runs on this form's thread, which owns the label and the message filter.
            _timer = new System.Timers.Timer() { Interval = 1000.0, SynchronizingObject = this };
            _timer.Elapsed += OnTimeElapsed;
            _timer.Start();
        }
        void DisplayMessage(string msg)
        {
            label_Status.Text = msg;
            label_Status.Invalidate();
            // Paints it now: the restart below holds this thread in Sleep and COM calls.
            Application.DoEvents();

        }
        void OnTimeElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The timer is restarted only on the waiting branch, so ticks cannot overlap and the
            // restart and exit paths leave it stopped.
            _timer.Stop();
            //when first run, extract CL parameters, set path and timeout values
            if (_firstRun)
            {
                foreach (string arg in Environment.GetCommandLineArgs())
                    if (arg.Contains("BATCH_PUBLISH"))
                    {
                        // Needs at least six comma-separated fields: index 1 is the file path, 3
                        // the timeout in seconds, 4 the process id and 5 the ProgID version
                        // suffix, while 0 and 2 are ignored. If several arguments match, the last
                        // one wins. If none match, _xmlPath stays empty, File.Exists returns false
                        // and the first tick exits.
                        string[] parameters = arg.Split(',');
                        _xmlPath = parameters[1];
                        _timeout = Convert.ToInt32(parameters[3]);
                        _processId = parameters[4];
                        _version = parameters[5];
                    }
                _firstRun = false;
            }
            if (System.IO.File.Exists(_xmlPath))
            {
                DateTime setTime = System.IO.File.GetLastWriteTime(_xmlPath);
                var currentTimeSpan = DateTime.Now - setTime;
                // Truncated to whole seconds. A file written 12.7 s ago with a 30 s timeout gives
                // 12, shown as "Publishing... 18".
                _delay = (int)currentTimeSpan.TotalSeconds;
                if (_delay >= _timeout)
                {
                    //kill AutoCAD process
                    Process[] processes = Process.GetProcessesByName("acad");
                    foreach (Process p in processes)
                    {
                        // Compares against the decimal id text from the command line, so only that
                        // one instance is killed.
                        if (_processId == p.Id.ToString())
                            p.Kill();
                    }
                    //restart requires delay since AutoCAD process will not close immediately
                    DisplayMessage("Waiting to restart...");
                    System.Threading.Thread.Sleep(10000);
                    DisplayMessage("Restarting application...");
                    //restart AutoCAD application to clear memory
                    Type acadType = Type.GetTypeFromProgID("AutoCAD.Application." + _version);
                    var acadApp = Activator.CreateInstance(acadType);
                    // Gives the new instance time to start before the first property call; calls
                    // it still rejects are retried through RetryRejectedCall.
                    System.Threading.Thread.Sleep(3000);
                    //set AutoCAD instance visible on
                    object[] editParams = new object[1];
                    editParams[0] = true;
                    acadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.SetProperty, null, acadApp, editParams);
                    //access current document to set options
                    var currentDoc = acadApp.GetType().InvokeMember("ActiveDocument", System.Reflection.BindingFlags.GetProperty, null, acadApp, null);
                    // Both SetVariable calls reuse this array, overwriting the name and the value
                    // each time.
                    object[] newParams = new object[2];
                    //xml path
                    newParams[0] = "USERS1";
                    newParams[1] = _xmlPath;
                    currentDoc.GetType().InvokeMember("SetVariable", System.Reflection.BindingFlags.InvokeMethod, null, currentDoc, newParams);
                    //info messages off
                    newParams[0] = "USERI1";
                    newParams[1] = 1;
                    currentDoc.GetType().InvokeMember("SetVariable", System.Reflection.BindingFlags.InvokeMethod, null, currentDoc, newParams);
                    //send command to resume batch publish
                    editParams[0] = "BatchPublish ";
                    // editParams, used above for Visible, now carries the command text.
                    currentDoc.GetType().InvokeMember("SendCommand", System.Reflection.BindingFlags.InvokeMethod, null, currentDoc, editParams);
                    //shutdown regulator
                    Application.Exit();
                }
                else
                {
                    DisplayMessage(publishingText + (_timeout - _delay).ToString());
                    _timer.Start();
                }
            }
            else
            {
                Application.Exit();
            }
        }
        int IMessageFilter.HandleInComingCall(int callType, IntPtr hTaskCaller, int tickCount, IntPtr lpInterfaceInfo)
        {
            // 0 accepts every incoming call.
            return 0;
        }

        int IMessageFilter.MessagePending(IntPtr hTaskCallee, int tickCount, int pendingType)
        {
            // 1 tells COM to keep waiting for the outgoing call without dispatching the pending
            // message.
            return 1;
        }

        int IMessageFilter.RetryRejectedCall(IntPtr hTaskCallee, int tickCount, int rejectType)
        {
            // 1000 makes COM retry a rejected call after 1000 ms, so the late-bound calls wait
            // while the new instance is busy instead of failing.
            return 1000;
        }
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so only the base disposal runs here.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The label fills the client area and is anchored on all sides. TopMost keeps the status
        /// above other windows, and the Load handler starts the timer.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_Status
            // 
            this.label_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Status.Location = new System.Drawing.Point(0, 0);
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new System.Drawing.Size(232, 40);
            this.label_Status.TabIndex = 0;
            this.label_Status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RegulatorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(231, 38);
            this.Controls.Add(this.label_Status);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegulatorForm";
            this.Text = "Batch Publish Regulator";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_Status;
    }
}
