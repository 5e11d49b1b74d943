/*
 * Drives the real screens through helpers of the Screens base class, using the settings and
 * documents shipped beside the test binary and the local server. Each test checks its result
 * through what the screens show, the message texts collected in Messages, main's shared tables and
 * the result file the server writes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SmartDeviceProject1.Tests
{
    public class ProgramTests : Screens
    {
        [Fact]
        public void StartReadsTheSettingsBesideTheExe()
        {
            // The shipped timeout of 5 seconds is read as 5000000 microseconds.
            Assert.Equal("127.0.0.1", SocketC.IP);
            Assert.Equal(5000000, SocketC.TimeOut_Read);
            Assert.True(main.UseWeight);
            Assert.Equal(13, main.LenWSK);
            Assert.Equal(2, main.PosPoint);
            Assert.Equal(3, main.DocSettings.Rows.Count);
        }

        [Fact]
        public void ExitAsksBeforeItEnds()
        {
            ((ListBox)Field(Main, "listBox1")).SelectedIndex = 3;
            // The fourth list item asks for confirmation: answering No leaves main open, Yes
            // disposes it, and each prompt counts as one message.
            Button = "No";
            Key(Main, "listBox1_KeyDown", Keys.Enter);
            Assert.True(Main.Visible);

            Button = "Yes";
            Key(Main, "listBox1_KeyDown", Keys.Enter);
            Assert.True(Main.IsDisposed);
            Assert.Equal(2, Messages.Count);
            // Takes the quit message that Application.Exit leaves for the next test's loop.
            Application.DoEvents();
        }

        [Fact]
        public void DocumentsListsDocAndOpensAStoredNameWithSpaces()
        {
            // The list shows the name with its spaces, while the opened document's title is
            // trimmed.
            main.DocSettings.Rows.Add("  Остатки  ", "prihod_001");
            string Title = null;
            menuDoc Menu = OpenDocument(3, delegate(Form1 Doc) { Title = Doc.Text; Doc.Close(); });

            Assert.Equal(new[] { "Приход 001", "Расход 002", "Инвентаризация", "  Остатки  " },
                ((ListBox)Field(Menu, "listBox1")).Items.Cast<object>().Select(o => o.ToString()));
            Assert.Equal("Остатки", Title);
        }

        [Fact]
        public void DocumentIsCountedAndSent()
        {
            OpenDocument(0, delegate(Form1 Doc)
            {
                Scan("4601234567893");
                Scan("4601234567893");
                ((Button)Field(Doc, "button1")).PerformClick();
            });

            Assert.Equal(new[] { "Принято строк: 3" }, Messages);
            Assert.Equal(new[] {
                "00001;Сыр Российский весовой;;0;4607001234562;",
                "00002;Молоко 3,2% 1 л;П-0312;2;4601234567893;",
                "00003;Хлеб Бородинский;;0;4600987654321;" },
                File.ReadAllLines(Path.Combine(Docs, "prihod_001.result.txt")));
        }

        [Fact]
        public void WeightLabelsUnknownScansAndFailedReads()
        {
            OpenDocument(0, delegate(Form1 Doc)
            {
                Scan("2200001012349");
                // This label matches no barcode or kod, so it produces the one not-found message.
                Scan("2299999001000");
                // An empty label is a failed read and adds no message.
                Scan("");
                Scan("4600987654321");
                Doc.Close();
            });

            Assert.Equal(new[] { "Товар не найден!" }, Messages);
            Assert.Equal(new object[] { "1.234", "0", "1" },
                main.TableTask.Rows.Cast<System.Data.DataRow>().Select(r => r["KolRes"]));
        }

        [Fact]
        public void SecondOpenCountsEachScanOnce()
        {
            // Form1_Load clears and reloads the table, so the single scan in the second open
            // counts once, giving 1.
            OpenDocument(1, delegate(Form1 Doc) { Doc.Close(); });
            OpenDocument(1, delegate(Form1 Doc) { Scan("4604567890127"); Doc.Close(); });

            Assert.Equal("1", main.TableTask.Rows[0]["KolRes"]);
        }

        [Fact]
        public void SettingsAreSavedReadBackAndConnect()
        {
            string Settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConnectSettings.xml");
            // Save overwrites the file, so its shipped text is restored in finally.
            string Shipped = File.ReadAllText(Settings);
            try
            {
                menuSet Set = new menuSet();
                Set.Show();
                TextBox Host = (TextBox)Field(Set, "textBox1");
                TextBox TimeOut = (TextBox)Field(Set, "textBox2");
                Assert.Equal("127.0.0.1", Host.Text);
                Assert.Equal("5", TimeOut.Text);

                Host.Text = "localhost";
                // A fractional timeout is refused and the file stays unchanged.
                TimeOut.Text = "7.5";
                Key(Set, "textBox2_KeyDown", Keys.Enter);
                Assert.Equal(new[] { "Время ожидания должно быть целым числом секунд!" }, Messages);
                Assert.Equal(Shipped, File.ReadAllText(Settings));

                // A whole number saves and reconnects; label1 then shows the address that ReturnIP
                // gives.
                TimeOut.Text = "7";
                Key(Set, "textBox2_KeyDown", Keys.Enter);
                Assert.Equal("127.0.0.1", ((Label)Field(Set, "label1")).Text);

                // A fresh main reads the file back, turning 7 seconds into 7000000 microseconds.
                new main().Show();
                Assert.Equal("localhost", SocketC.IP);
                Assert.Equal(7000000, SocketC.TimeOut_Read);
            }
            finally
            {
                File.WriteAllText(Settings, Shipped);
            }
        }
    }
}
