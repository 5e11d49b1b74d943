using System;
using System.Windows.Forms;
using System.Data;
using System.Net.Sockets;
using Symbol.Barcode;
using SmartDeviceProject1;


namespace SmartDeviceProject1
{
    public partial class menuDoc : System.Windows.Forms.Form
    {
        public menuDoc()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Lists the Doc column in file order. This relies on main_Load having read
        /// DocSettings.xml; otherwise the list stays empty and nothing is selected.
        /// </summary>
        private void menuDoc_Load(object sender, System.EventArgs e)
        {
            foreach (DataRow Rows in main.DocSettings.Rows)
            {
                listBox1.Items.Add(Rows[0]);
            }

            if (listBox1.Items.Count > 0)
            {
                listBox1.SelectedIndex = 0;
            }
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            Vibor();
        }

        private void IventOfControls(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Vibor();
            }
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void IventOfControls1(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Finds the file name by display text, and the first matching row wins. The selected text
        /// and the stored names are both trimmed, so surrounding spaces don't matter. A row with an
        /// empty file name opens nothing.
        /// </summary>
        private void Vibor()
        {
            

            if (listBox1.SelectedIndex == -1) return;
            string TempS = listBox1.SelectedItem.ToString().Trim();
            string FileName = string.Empty;
                foreach (DataRow dr in main.DocSettings.Rows)
                {
                    if (dr[0].ToString().Trim() == TempS)
                    {
                        FileName = dr[1].ToString();
                        break;
                    }
                }
                if (FileName != string.Empty)
                {
                    // ShowDialog keeps this list behind the document screen until that screen
                    // closes. A closed dialog is not disposed by itself, so it is disposed here.
                    SmartDeviceProject1.Form1 Doc = new Form1(TempS, FileName);
                    Doc.ShowDialog();
                    Doc.Dispose();
                }

        }

        private void button1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            IventOfControls1(sender, e);
        }

        private void listBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            IventOfControls(sender, e);
        }

        private void button2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            IventOfControls1(sender, e);
        }

      
    }
}
