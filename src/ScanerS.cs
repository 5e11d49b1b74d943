using System;


namespace SmartDeviceProject1
{
    /// <summary>
    /// Keeps one shared reader and one shared buffer for the whole app. TextReaderData holds the
    /// last successful scan, trimmed, and stays null until the first one.
    /// </summary>
    class ScanerS
    {
        internal static EventHandler MyReadNotifyHandler = null;
        internal static EventHandler MyStatusNotifyHandler = null;
        internal static Symbol.Barcode.Reader MyReader = new Symbol.Barcode.Reader();
        internal static Symbol.Barcode.ReaderData MyReaderData = new Symbol.Barcode.ReaderData(Symbol.Barcode.ReaderDataTypes.Text, Symbol.Barcode.ReaderDataLengths.MaximumLabel);
        internal static Symbol.Barcode.ReaderData TheReaderData;
        internal static string TextReaderData;
        internal static bool scanning;


        public  static bool ScanerOn()
        {
            try
            {
                MyReadNotifyHandler = new EventHandler(MyReader_ReadNotify);
                MyStatusNotifyHandler = new EventHandler(MyReader_StatusNotify);

                MyReader.Actions.Enable();
                // The handlers are attached before the read is queued, so no scan goes unnoticed.
                MyReader.StatusNotify += MyStatusNotifyHandler;
                MyReader.ReadNotify += MyReadNotifyHandler;
                MyReader.Actions.Read(MyReaderData);
            }
            catch
            { return false; }
            return true ;
            
        }

        public static bool ScanerOFF()
        {
            try
            {
                // The handlers are detached too, so a later ScanerOn does not add a second copy.
                MyReader.Actions.Disable();
                MyReader.StatusNotify -= MyStatusNotifyHandler;
                MyReader.ReadNotify -= MyReadNotifyHandler;
            }
            catch { return false;  }
            return true;
            
        }

        static void MyReader_ReadNotify(object Sender, EventArgs e)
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
                // success. After a failed read the next one is queued too; after a cancelled read
                // none is pending.
                MyReader.Actions.Read(MyReaderData);
            }
            else if (TheReaderData.Result != Symbol.Results.CANCELED)
            {
                MyReader.Actions.Read(MyReaderData);
            }
        }

        private static void MyReader_StatusNotify(object Sender, EventArgs e)
        {
            // Get the latest status from the reader
            MyReader.GetNextStatus();
        }
    }
}
