// Test base: each test starts as the program does (main shown, the settings beside the exe read),
// with the server stand-in listening. ShowDialog and MessageBox.Show are modal, so a test acts
// inside them from WinForms timers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartDeviceProject1.Tests
{
    public class Screens : IDisposable
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        internal static readonly string Docs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "docs");
        readonly List<Timer> Timers = new List<Timer>();
        internal readonly main Main = new main();
        // The texts of the message boxes shown, each answered with Button.
        internal readonly List<string> Messages = new List<string>();
        internal string Button = "Ok";

        static Screens()
        {
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            WarehouseServer.Program.Start(Docs);
        }

        public Screens()
        {
            When<Form>(delegate(Form Box)
            {
                Messages.Add((string)Box.GetType().GetField("msgbox_text", Private).GetValue(Box));
                Box.GetType().GetMethod(Button + "Click", Private).Invoke(Box, new object[] { Box, EventArgs.Empty });
                return false;
            }, "MessageBoxForm");
            Main.Show();
        }

        /// <summary>
        /// Runs Act on the first shown form of type T once it is open.
        /// </summary>
        internal void When<T>(Action<T> Act) where T : Form
        {
            When<T>(delegate(T Open) { Act(Open); return true; }, typeof(T).Name);
        }

        void When<T>(Func<T, bool> Act, string TypeName) where T : Form
        {
            Timer Tick = new Timer();
            Tick.Interval = 50;
            Tick.Tick += delegate
            {
                foreach (Form Open in Application.OpenForms)
                {
                    if (Open.Visible && Open.GetType().Name == TypeName)
                    {
                        Tick.Enabled = false;
                        Tick.Enabled = !Act((T)Open);
                        return;
                    }
                }
            };
            Timers.Add(Tick);
            Tick.Start();
        }

        /// <summary>
        /// Opens the document at Index through menuDoc's Enter and runs Act on its screen.
        /// </summary>
        internal menuDoc OpenDocument(int Index, Action<Form1> Act)
        {
            menuDoc Menu = new menuDoc();
            Menu.Show();
            ((ListBox)Field(Menu, "listBox1")).SelectedIndex = Index;
            When<Form1>(Act);
            Key(Menu, "listBox1_KeyDown", Keys.Enter);
            return Menu;
        }

        /// <summary>
        /// One trigger pull, then the open screen's timer runs until it has taken the scan.
        /// </summary>
        internal static void Scan(string Label)
        {
            ScanerS.MyReader.Pull(Label);
            DateTime Until = DateTime.Now.AddSeconds(5);
            while (ScanerS.TextReaderData != null && DateTime.Now < Until)
            {
                Application.DoEvents();
            }
        }

        internal static object Field(object Owner, string Name)
        {
            return Owner.GetType().GetField(Name, Private).GetValue(Owner);
        }

        internal static void Key(Form Owner, string Handler, Keys Key)
        {
            Owner.GetType().GetMethod(Handler, Private).Invoke(Owner, new object[] { Owner, new KeyEventArgs(Key) });
        }

        public void Dispose()
        {
            foreach (Timer Tick in Timers) Tick.Stop();
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--) Application.OpenForms[i].Close();
        }
    }
}
