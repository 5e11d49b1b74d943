using System;
using SystemC = System;


namespace SmartDeviceProject1
{
    /// <summary>
    /// Keeps one shared reader and one shared buffer for the whole app. TextReaderData holds the
    /// last successful scan, trimmed, and stays null until the first one.
    /// </summary>
    class ScanerS
    {
        internal static SystemC.EventHandler MyReadNotifyHandler = null;
        internal static SystemC.EventHandler MyStatusNotifyHandler = null;
        internal static Symbol.Barcode.Reader MyReader = new Symbol.Barcode.Reader();
        internal static Symbol.Barcode.ReaderData MyReaderData = new Symbol.Barcode.ReaderData(Symbol.Barcode.ReaderDataTypes.Text, Symbol.Barcode.ReaderDataLengths.MaximumLabel);
        internal static Symbol.Barcode.ReaderData TheReaderData;
        internal static string TextReaderData;
        internal static bool scanning;


        public  static bool ScanerOn()
        {
            try
            {
                MyReadNotifyHandler = new SystemC.EventHandler(MyReader_ReadNotify);
                MyStatusNotifyHandler = new SystemC.EventHandler(MyReader_StatusNotify);

                MyReader.Actions.Enable();
                // The read is queued before the handlers are attached, so a scan that finishes in
                // between raises no notification and is never stored.
                MyReader.Actions.Read(MyReaderData);
                MyReader.StatusNotify += MyStatusNotifyHandler;
                MyReader.ReadNotify += MyReadNotifyHandler;
            }
            catch
            { return false; }
            return true ;
            
        }

        public static bool ScanerOFF()
        {
            try
            {
                // Only disables the reader; the handlers stay attached, so a later ScanerOn adds a
                // second copy of each.
                MyReader.Actions.Disable();
            }
            catch { return false;  }
            return true;
            
        }

        static void MyReader_ReadNotify(object Sender, SystemC.EventArgs e)
        {
            // Get the data from the reader
            TheReaderData = MyReader.GetNextReaderData();
            // Check for data errors
            if (TheReaderData.Result == Symbol.Results.SUCCESS)
            {
                // Remove all unnecessary 'whitespace' from the data string
                TextReaderData = TheReaderData.Text.Trim();

                MyReader.ReadNotify -= MyReadNotifyHandler;
                MyReader.ReadNotify += MyReadNotifyHandler; // reestablish the read handler

                // Queues the next read into the same buffer, so scanning continues after each
                // success. It is queued only on success, so after a failed or cancelled read no
                // further read is pending.
                MyReader.Actions.Read(MyReaderData);
            }
            else if (TheReaderData.Result != Symbol.Results.CANCELED)
            {
                string ReadfailedMessage = "Read Failed\n" +
                                            "Result = " + ((int)TheReaderData.Result).ToString("X8");
            }
        }

        private static void MyReader_StatusNotify(object Sender, SystemC.EventArgs e)
        {
            // Get the latest status from the reader
            MyReader.GetNextStatus();
        }
    }
}
