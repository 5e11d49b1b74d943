/*
 * Runs the main menu form and holds the program's shared settings. The constructor creates the
 * static DataTables with their column layouts. main_Load then fills the settings tables from XML
 * files beside the executable and copies their values into static fields here and in SocketC.
 * Enter in the list or the first button opens the selected item, and Escape or the second button
 * asks before exiting. The forms opened from here are shown modally and disposed when they close.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Net.Sockets;
using Symbol.Barcode;

namespace SmartDeviceProject1
{
    public partial class main : System.Windows.Forms.Form
    {
        #region &&&&&---VARIABLE---&&&&&

        /// <summary>
        /// Static so other classes reach them through main: menuDoc lists DocSettings, and
        /// SocketC.PrepareStr serializes TableToSend.
        /// </summary>
        internal static DataTable TableOfConnectSettings, TableOfMainSettings, weightProdSettings,
            DocSettings, TableTask, TableTaskOut, TableWeight, TableToSend;


        /// <summary>
        /// Directory of the executable, set in main_Load; every settings file path is built on it.
        /// </summary>
        internal static String CurrDirShort;
        /// <summary>
        /// Weight-barcode layout values from weightProdSettings.xml, each parsed as a 16-bit
        /// integer. They stay 0 when UseWeight is false or the file is missing.
        /// </summary>
        internal static Int32 LenWSK, wS, wPO, PosCod, LenCod, PosWeight, LenWeight, PosPoint;
        /// <summary>
        /// Flags from rows 0 to 3 of MainSettings.xml, false when that file is missing or has no
        /// rows. SumKol is not set in this class.
        /// </summary>
        internal static Boolean AdressStorage, UseSerii, UseWeight, SendSKw, SumKol;
        #endregion

        public main()
        {
            // Windows.Forms Form Designer support
            InitializeComponent();


            // ReadXml matches the file's elements to this TableName and column name, so renaming
            // either would stop the settings from loading.
            TableOfConnectSettings = new DataTable();
            TableOfConnectSettings.TableName = "TableOfConnectSettings";
            TableOfConnectSettings.Columns.Add(new DataColumn("set",
                System.Type.GetType("System.String")));

            TableOfMainSettings = new DataTable();
            TableOfMainSettings.TableName = "TableOfMainSettings";
            // Typed Boolean so the casts in main_Load receive Boolean values from ReadXml.
            TableOfMainSettings.Columns.Add(new DataColumn("set",
                System.Type.GetType("System.Boolean")));


            weightProdSettings = new DataTable();
            weightProdSettings.TableName = "weightProdSettings";
            weightProdSettings.Columns.Add(new DataColumn("set",
                System.Type.GetType("System.String")));


            DocSettings = new DataTable();
            DocSettings.TableName = "DocSettings";
            // One row per document: Doc is the text menuDoc lists, and FileName is what menuDoc
            // passes to the document form.
            DocSettings.Columns.Add(new DataColumn("Doc",
                System.Type.GetType("System.String")));
            DocSettings.Columns.Add(new DataColumn("FileName",
                System.Type.GetType("System.String")));


            TableTask = new DataTable(); //документы (основная таблица)
            TableTask.TableName = "TableTask";//Доки, логины, пароли (основная таблица)
            TableTask.Columns.Add(new DataColumn("Numer",
                Type.GetType("System.String")));
            TableTask.Columns.Add(new DataColumn("shtrih",
                Type.GetType("System.String")));
            TableTask.Columns.Add(new DataColumn("kod",
                Type.GetType("System.String")));
            TableTask.Columns.Add(new DataColumn("Name",
                Type.GetType("System.String")));
            TableTask.Columns.Add(new DataColumn("Seria",
                Type.GetType("System.String")));
            TableTask.Columns.Add(new DataColumn("KolTreb",
                Type.GetType("System.String")));
            TableTask.Columns.Add(new DataColumn("KolRes",
                Type.GetType("System.String")));
            TableTask.Columns.Add(new DataColumn("Place",
                Type.GetType("System.String")));
            TableTask.Columns.Add(new DataColumn("PlaceSK",
                Type.GetType("System.String")));
            TableTask.Columns.Add(new DataColumn("NZakaza",
                Type.GetType("System.String")));

            TableTaskOut = new DataTable(); //исходящая таблица
            TableTaskOut.TableName = "TableTaskOut";
            TableTaskOut.Columns.Add(new DataColumn("kod",
                Type.GetType("System.String")));
            TableTaskOut.Columns.Add(new DataColumn("Name",
                Type.GetType("System.String")));
            TableTaskOut.Columns.Add(new DataColumn("Seria",
                Type.GetType("System.String")));
            TableTaskOut.Columns.Add(new DataColumn("KolRes",
                Type.GetType("System.String")));
            TableTaskOut.Columns.Add(new DataColumn("shtrih",
                Type.GetType("System.String")));
            TableTaskOut.Columns.Add(new DataColumn("PlaceSK",
                Type.GetType("System.String")));

            TableWeight = new DataTable();
            TableWeight.TableName = "TableWeight";
            TableWeight.Columns.Add(new DataColumn("Numer",
                Type.GetType("System.String")));
            TableWeight.Columns.Add(new DataColumn("shtrih",
                Type.GetType("System.String")));
            TableWeight.Columns.Add(new DataColumn("kod",
                Type.GetType("System.String")));
            TableWeight.Columns.Add(new DataColumn("KolRes",
                Type.GetType("System.String")));

            // Single-column table whose rows SocketC.PrepareStr turns into length-prefixed values.
            TableToSend = new DataTable();
            TableToSend.TableName = "TableToSend";
            TableToSend.Columns.Add(new DataColumn("val",
                 Type.GetType("System.String")));

        }

        /// <summary>
        /// The settings files are looked up in the directory of the running assembly. CodeBase is
        /// a file: URI, so its local path is taken.
        /// </summary>
        internal static string GetApplicationPath()
        {
            string Path;
            Path = System.IO.Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            return Path;
        }

        private void main_Load(object sender, System.EventArgs e)
        {
            CurrDirShort = GetApplicationPath();

            String TableName = CurrDirShort + "\\ConnectSettings.xml";
            if (System.IO.File.Exists(TableName))
            {
                TableOfConnectSettings.ReadXml(TableName);

                // Row 0 holds the server host or address and row 1 the read timeout in seconds, so
                // the file needs at least two rows.
                SocketC.IP = TableOfConnectSettings.Rows[0][0].ToString();

                String TempTimer = TableOfConnectSettings.Rows[1][0].ToString();

                // Appending six zeros multiplies by a million, turning seconds into the
                // microseconds Poll takes: "5" becomes 5000000. Stored values must be at most 2147
                // seconds for the result to fit an Int32.
                TempTimer = TempTimer + "000000";

                SocketC.TimeOut_Read = Convert.ToInt32(TempTimer.Trim());

            }


            TableName = CurrDirShort + "\\MainSettings.xml";
            if (System.IO.File.Exists(TableName))
            {
                TableOfMainSettings.ReadXml(TableName);

                if (TableOfMainSettings.Rows.Count > 0)
                {
                    // Rows are read by position: row 0 is AdressStorage, 1 UseSerii, 2 UseWeight
                    // and 3 SendSKw, so a non-empty file needs all four rows.
                    AdressStorage = (Boolean)TableOfMainSettings.Rows[0][0];
                    UseSerii = (Boolean)TableOfMainSettings.Rows[1][0];
                    UseWeight = (Boolean)TableOfMainSettings.Rows[2][0];
                    SendSKw = (Boolean)TableOfMainSettings.Rows[3][0];
                }
            }

            // UseWeight comes from the file read just above, so this order matters. Without
            // MainSettings.xml it is false and the weight settings are skipped.
            if (UseWeight)
            {
                TableName = CurrDirShort + "\\weightProdSettings.xml";
                if (System.IO.File.Exists(TableName))
                {
                    weightProdSettings.ReadXml(TableName);

                    // Eight rows are read by position. Each value must be a whole number from
                    // -32768 to 32767 for Int16.Parse to accept it.
                    LenWSK = System.Int16.Parse(weightProdSettings.Rows[0][0].ToString());//Длина штрих-кода весового товара
                    wS = System.Int16.Parse(weightProdSettings.Rows[1][0].ToString());//Шаблон поиска начала штрих-кода весового товара

                    wPO = System.Int16.Parse(weightProdSettings.Rows[2][0].ToString());
                    PosCod = System.Int16.Parse(weightProdSettings.Rows[3][0].ToString());
                    LenCod = System.Int16.Parse(weightProdSettings.Rows[4][0].ToString());
                    PosWeight = System.Int16.Parse(weightProdSettings.Rows[5][0].ToString());
                    LenWeight = System.Int16.Parse(weightProdSettings.Rows[6][0].ToString());
                    PosPoint = System.Int16.Parse(weightProdSettings.Rows[7][0].ToString());
                }
            }

            TableName = CurrDirShort + "\\DocSettings.xml";
            if (System.IO.File.Exists(TableName))
            {
                DocSettings.ReadXml(TableName);
            }

            // Preselects the first item so Enter works at once, without the user moving the
            // selection.
            listBox1.SelectedIndex = 0;

        }


        private void button1_Click(object sender, System.EventArgs e)
        {
            Vibor();
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            ApplicationExit();
        }

        /// <summary>
        /// Handler for the list box: Enter opens the selected item, and Escape asks whether to
        /// exit.
        /// </summary>
        private void IventOfControls(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Vibor();
            }
            if (e.KeyCode == Keys.Escape)
            {
                ApplicationExit();
            }
        }

        /// <summary>
        /// Used by both buttons, which react only to Escape here; their Click handlers do the rest.
        /// </summary>
        private void IventOfControls1(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                ApplicationExit();
            }
        }

        /// <summary>
        /// Asks for confirmation. Only Yes closes this form and ends the application's message
        /// loop.
        /// </summary>
        private void ApplicationExit()
        {
            System.Windows.Forms.DialogResult result;

            result = System.Windows.Forms.MessageBox.Show("Вы действительно хотите выйти из приложения!",
           "Вопрос", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
           System.Windows.Forms.MessageBoxDefaultButton.Button1);

            if (result == System.Windows.Forms.DialogResult.No)
            { return; }
            else
            {
                Close();
                Application.Exit();
                return;
            }
        }

        /// <summary>
        /// Indexes follow the designer's item order. Item 2 does nothing, and -1 (no selection) is
        /// ignored. Each submenu is shown modally, so this method waits until it closes and then
        /// disposes it.
        /// </summary>
        private void Vibor()
        {
            if (listBox1.SelectedIndex == -1) return;

            if (listBox1.SelectedIndex == 0)
            {
                SmartDeviceProject1.menuDoc menu_doc = new SmartDeviceProject1.menuDoc();
                menu_doc.ShowDialog();
                menu_doc.Dispose();
                menu_doc = null;
                return;
            }
            if (listBox1.SelectedIndex == 1)
            {
                SmartDeviceProject1.menuSet menu_set = new SmartDeviceProject1.menuSet();
                menu_set.ShowDialog();
                menu_set.Dispose();
                menu_set = null;
                return;
            }
            if (listBox1.SelectedIndex == 2)
            {
                return;
            }
            if (listBox1.SelectedIndex == 3)
            {
                ApplicationExit();
                return;
            }

        }

        private void button1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            IventOfControls1(sender, e);
        }

        private void button2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            IventOfControls1(sender, e);
        }

        private void listBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            IventOfControls(sender, e);
        }
    }
}
