using System;
using System.Windows.Forms;
using System.Data;
using System.Globalization;

namespace SmartDeviceProject1
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private string FileName;

        public Form1(string DocName, string FileName)
        {
            InitializeComponent();

            this.Text = DocName;
            this.FileName = FileName;
        }

        /// <summary>
        /// Loads the document with GET into TableTask. Where it can't be had, SocketC has already
        /// said why, and the screen goes back to the list.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            main.TableTask.Clear();
            main.TableToSend.Clear();
            main.TableToSend.Rows.Add(FileName);
            main.TableToSend.Rows.Add("GET");

            String[] MassStroka = null;
            if (SocketC.SendDataToServer(SocketC.PrepareStr()))
            {
                MassStroka = SocketC.recive();
            }
            if (MassStroka == null)
            {
                // Ends the dialog: Close is not honoured while the screen is still loading.
                DialogResult = DialogResult.Cancel;
                return;
            }

            // recive leaves the unused slots null.
            foreach (String Stroka in MassStroka)
            {
                if (Stroka == null) break;
                main.TableTask.Rows.Add(Stroka.Split(';'));
            }
            dataGrid1.DataSource = main.TableTask;

            ScanerS.ScanerOn();
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (ScanerS.TextReaderData == null) return;

            string Shtrih = ScanerS.TextReaderData;
            ScanerS.TextReaderData = null;

            // Stopped while the scan is handled, so no tick runs under its message box.
            timer1.Enabled = false;
            Scan(Shtrih);
            timer1.Enabled = true;
        }

        /// <summary>
        /// A barcode adds 1 to the first line with that shtrih. With UseWeight, a weight label
        /// (LenWSK characters, the digits of wS from position wPO) adds its weight to the first
        /// line with its kod.
        /// </summary>
        private void Scan(string Shtrih)
        {
            if (AddKol("shtrih", Shtrih, 1)) return;

            string Prefix = main.wS.ToString();
            if (main.UseWeight && Shtrih.Length == main.LenWSK
                && Shtrih.Substring(main.wPO, Prefix.Length) == Prefix)
            {
                // The decimal point stands after the first PosPoint digits of the weight.
                string Weight = Shtrih.Substring(main.PosWeight, main.LenWeight).Insert(main.PosPoint, ".");
                if (AddKol("kod", Shtrih.Substring(main.PosCod, main.LenCod),
                    Decimal.Parse(Weight, CultureInfo.InvariantCulture))) return;
            }

            MessageBox.Show("Товар не найден!", "Сообщение");
        }

        /// <summary>
        /// Adds Kol to KolRes of the first line whose Column equals Value. Quantities are written
        /// with a point, whatever the culture.
        /// </summary>
        private bool AddKol(string Column, string Value, Decimal Kol)
        {
            foreach (DataRow dr in main.TableTask.Rows)
            {
                if (dr[Column].ToString() == Value)
                {
                    Decimal KolRes = 0;
                    if (dr["KolRes"].ToString().Trim() != "")
                    {
                        KolRes = Decimal.Parse(dr["KolRes"].ToString(), CultureInfo.InvariantCulture);
                    }
                    dr["KolRes"] = (KolRes + Kol).ToString(CultureInfo.InvariantCulture);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends every line's count with PUT and shows the server's reply; on SUCCESS the screen
        /// closes.
        /// </summary>
        private void Send()
        {
            main.TableTaskOut.Clear();
            foreach (DataRow dr in main.TableTask.Rows)
            {
                main.TableTaskOut.Rows.Add(dr["kod"], dr["Name"], dr["Seria"], dr["KolRes"], dr["shtrih"], dr["PlaceSK"]);
            }

            main.TableToSend.Clear();
            main.TableToSend.Rows.Add(FileName);
            main.TableToSend.Rows.Add("PUT");
            foreach (DataRow dr in main.TableTaskOut.Rows)
            {
                main.TableToSend.Rows.Add(String.Join(";", dr.ItemArray));
            }

            if (!SocketC.SendDataToServer(SocketC.PrepareStr())) return;

            string ErrorText = "";
            Boolean Result = SocketC.GetDataFromServerEND(ref ErrorText);
            MessageBox.Show(ErrorText, "Сообщение");
            if (Result)
            {
                Close();
            }
        }

        private void Form1_Closed(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            ScanerS.ScanerOFF();
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            Send();
        }

        /// <summary>
        /// The grid takes no focus, as it keeps Enter and Escape to itself; Enter presses the
        /// focused button, which starts on Send.
        /// </summary>
        private void IventOfControls1(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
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
    }
}
