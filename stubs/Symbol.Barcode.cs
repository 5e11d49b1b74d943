// Stand-in for the scanner's vendor SDK (namespaces Symbol and Symbol.Barcode), a Windows CE
// device library that no registry serves. It holds only the members that ScanerS calls.
// Each line of standard input is one trigger pull: it completes the pending read and raises
// ReadNotify. An empty line is a pull that decodes nothing, so the read completes as failed.
// A pull with no read pending is dropped. Tests pull the trigger through Reader.Pull.
using System;
using System.Threading;

namespace Symbol
{
    public enum Results { SUCCESS, CANCELED, FAILURE }
}

namespace Symbol.Barcode
{
    public enum ReaderDataTypes { Text }

    public enum ReaderDataLengths { MaximumLabel = 2048 }

    public class ReaderData
    {
        public ReaderData(ReaderDataTypes Type, ReaderDataLengths Length)
        {
        }

        public Results Result { get; internal set; }
        public string Text { get; internal set; }
    }

    public class Reader
    {
        readonly object sync = new object();
        bool enabled;
        ReaderData pending, completed;

        public event EventHandler ReadNotify;
        // The device's status changes are not modelled, so nothing raises it.
        public event EventHandler StatusNotify;
        public readonly ReaderActions Actions;

        public Reader()
        {
            Actions = new ReaderActions(this);
            Thread Trigger = new Thread(delegate()
            {
                string Line;
                while ((Line = Console.In.ReadLine()) != null)
                {
                    Pull(Line);
                }
            });
            Trigger.IsBackground = true;
            Trigger.Start();
        }

        /// <summary>
        /// One pull of the trigger that decodes Label; an empty Label decodes nothing.
        /// </summary>
        public void Pull(string Label)
        {
            lock (sync)
            {
                if (!enabled || pending == null) return;
                pending.Text = Label;
                pending.Result = Label.Length > 0 ? Results.SUCCESS : Results.FAILURE;
                completed = pending;
                pending = null;
            }
            EventHandler Handler = ReadNotify;
            if (Handler != null) Handler(this, EventArgs.Empty);
        }

        public ReaderData GetNextReaderData()
        {
            lock (sync)
            {
                ReaderData Data = completed;
                completed = null;
                return Data;
            }
        }

        public object GetNextStatus()
        {
            return null;
        }

        public class ReaderActions
        {
            readonly Reader reader;

            internal ReaderActions(Reader Owner)
            {
                reader = Owner;
            }

            public void Enable()
            {
                lock (reader.sync) reader.enabled = true;
            }

            /// <summary>
            /// Disabling drops the pending read.
            /// </summary>
            public void Disable()
            {
                lock (reader.sync)
                {
                    reader.enabled = false;
                    reader.pending = null;
                }
            }

            public void Read(ReaderData Data)
            {
                lock (reader.sync) reader.pending = Data;
            }
        }
    }
}
