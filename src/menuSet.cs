/*
 * Lets the user view and change the server host and the read timeout, which are kept in
 * main.TableOfConnectSettings and ConnectSettings.xml. On load, the table's two rows fill the text
 * boxes. Save checks the timeout, rewrites the table and the file, passes the values to SocketC
 * and reconnects, showing the outcome in label1. Enter in either text box saves, and Escape in any
 * control closes the screen.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace SmartDeviceProject1
{
    public partial class menuSet : System.Windows.Forms.Form
    {
        public menuSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the host and the read timeout in seconds as main_Load read them.
        /// </summary>
        private void menuSet_Load(object sender, System.EventArgs e)
        {
            // With fewer than two rows the boxes stay empty; row 0 holds the host and row 1 the
            // timeout in seconds.
            if (main.TableOfConnectSettings.Rows.Count > 1)
            {
                textBox1.Text = main.TableOfConnectSettings.Rows[0][0].ToString();
                textBox2.Text = main.TableOfConnectSettings.Rows[1][0].ToString();
            }
        }

        /// <summary>
        /// Saves both values into ConnectSettings.xml in the format main_Load reads, then connects
        /// again. A timeout that is not a whole number saves nothing.
        /// </summary>
        private void Save()
        {
            Int32 TimeOut_Read;
            // Convert.ToInt32 rejects text such as "7.5" or an empty box, and checked makes an
            // overflow throw as well: 2147 seconds gives 2147000000, while 2148 exceeds
            // Int32.MaxValue. All of these land in the catch.
            try
            {
                // Socket.Poll takes microseconds, as in main_Load.
                TimeOut_Read = checked(Convert.ToInt32(textBox2.Text.Trim()) * 1000000);
            }
            catch
            {
                MessageBox.Show("Время ожидания должно быть целым числом секунд!", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return;
            }

            // The table is rebuilt only after the timeout has been accepted, and it stores the
            // seconds as typed, not the microseconds.
            main.TableOfConnectSettings.Clear();
            main.TableOfConnectSettings.Rows.Add(textBox1.Text.Trim());
            main.TableOfConnectSettings.Rows.Add(textBox2.Text.Trim());
            main.TableOfConnectSettings.WriteXml(main.CurrDirShort + "\\ConnectSettings.xml");

            SocketC.IP = textBox1.Text.Trim();
            SocketC.TimeOut_Read = TimeOut_Read;

            // If the connection fails, label1 keeps its previous text.
            if (SocketC.ConnectWithSocket())
            {
                label1.Text = SocketC.ReturnIP();
            }
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            Save();
        }

        private void IventOfControls(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Save();
            }
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Buttons route only Escape here, so Enter on a button never reaches Save through this
        /// handler.
        /// </summary>
        private void IventOfControls1(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void textBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            IventOfControls(sender, e);
        }

        private void textBox2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            IventOfControls(sender, e);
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
