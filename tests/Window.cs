using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
namespace CommText.Tests
{
    /// <summary>
    /// The window as Program creates it, shown, working in a folder of its own where the meter
    /// stand-in (stubs/meter.sh) has made the virtual serial line COM1. Mono's dialogs are modal
    /// forms of its own: a timer hands each save dialog to the next answer (Cancel when there is
    /// none) and closes each message box, keeping its text in Messages.
    /// </summary>
    public sealed class Window : IDisposable
    {
        private static readonly string stubs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stubs");
        private readonly string oldFolder = Environment.CurrentDirectory;
        private readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer dialogTimer = new System.Windows.Forms.Timer();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "commtext-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> Messages = new List<string>();
        public readonly CommText Form;

        public Window()
        {
            Directory.CreateDirectory(Folder);
            Environment.CurrentDirectory = Folder;
            Meter("start");
            Form = new CommText();
            Form.Show();
            dialogTimer.Interval = 200;
            dialogTimer.Tick += AnswerDialogs;
            dialogTimer.Start();
            Until(() => false, 0.2);
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public DataGridView Grid
        {
            get { return Get<DataGridView>("dataGVData"); }
        }

        public string[] Headers()
        {
            return Grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
        }

        public string[] Row(int r)
        {
            return Grid.Rows[r].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        /// <summary>
        /// Opens COM1 with the Start button, lets the meter print the text (lines ending in LF or
        /// CR LF), and waits for the timer to unlock Convert.
        /// </summary>
        public void Receive(string text)
        {
            string file = Path.Combine(Folder, "printout.txt");
            File.WriteAllText(file, text);
            ReceiveFile(file);
        }

        public void ReceiveFile(string file)
        {
            Click("btnOpenPort");
            Meter("print " + file);
            Assert.True(Until(() => Get<Button>("btnConvert").Enabled, 3));
        }

        public static string Sample(string name)
        {
            return Path.Combine(stubs, name);
        }

        public void Answer(Action<Form> answer)
        {
            answers.Enqueue(answer);
        }

        public static void SaveAs(Form dialog, string file)
        {
            dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.Text != "Excel").Text = file;
            ((Button)dialog.AcceptButton).PerformClick();
        }

        public static void Cancel(Form dialog)
        {
            ((Button)dialog.CancelButton).PerformClick();
        }

        /// <summary>
        /// Pumps the window's messages until done holds or the seconds have passed.
        /// </summary>
        public static bool Until(Func<bool> done, double seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose()
        {
            dialogTimer.Dispose();
            Form.Dispose();
            Meter("stop");
            Environment.CurrentDirectory = oldFolder;
            Directory.Delete(Folder, true);
        }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
            {
                if (dialog == Form || !dialog.Visible || !answered.Add(dialog))
                {
                    continue;
                }
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(dialog));
                    dialog.Close();
                }
                else
                {
                    (answers.Count > 0 ? answers.Dequeue() : Cancel)(dialog);
                }
            }
        }

        private void Meter(string args)
        {
            ProcessStartInfo start = new ProcessStartInfo("bash", Path.Combine(stubs, "meter.sh") + " " + args);
            start.WorkingDirectory = Folder;
            start.UseShellExecute = false;
            using (Process meter = Process.Start(start))
            {
                meter.WaitForExit();
                Assert.Equal(0, meter.ExitCode);
            }
        }
    }
}
