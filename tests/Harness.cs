using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The simulated scanner and the environment are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScanPackConfigTests.Tests
{
    /// <summary>
    /// Runs test bodies on one UI thread, where every form is made and its messages pumped.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() =>
            {
                foreach (Action body in Work.GetConsumingEnumerable())
                {
                    body();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action body)
        {
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try
                    {
                        body();
                    }
                    catch (Exception x)
                    {
                        error = ExceptionDispatchInfo.Capture(x);
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (error != null)
            {
                error.Throw();
            }
        }

        /// <summary>
        /// Pumps messages until the condition holds; fails after ten seconds.
        /// </summary>
        public static void Pump(Func<bool> until, string what, Func<string> state = null)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!until())
            {
                if (DateTime.Now > end)
                {
                    Assert.Fail("Timed out waiting for " + what + (state == null ? "" : ":\n" + state()));
                }
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Runs open, accepting each modal dialog that it shows; returns the dialogs' message
        /// box texts, null for a dialog that is no message box.
        /// </summary>
        public static List<string> AnswerDialogs(Action open)
        {
            var texts = new List<string>();
            Form seen = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // A dialog is answered on the tick after it shows, once its loop runs; the
                    // next tick wakes that loop to see the answer.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                    if (dialog == null || dialog != seen)
                    {
                        seen = dialog;
                        return;
                    }
                    seen = null;
                    FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    texts.Add(message == null ? null : (string)message.GetValue(dialog));
                    dialog.AcceptButton.PerformClick();
                };
                timer.Start();
                open();
            }
            return texts;
        }
    }

    /// <summary>
    /// Captures standard error, where the simulated scanner writes a line per command.
    /// </summary>
    sealed class SimLog : IDisposable
    {
        [DllImport("libc")]
        static extern int dup(int fd);
        [DllImport("libc")]
        static extern int dup2(int fd, int fd2);
        [DllImport("libc")]
        static extern int open(string path, int flags, int mode);
        [DllImport("libc")]
        static extern int close(int fd);

        const int WriteOnlyAppend = 0x1 | 0x400;
        readonly string path = Path.GetTempFileName();
        readonly int saved;

        public SimLog()
        {
            saved = dup(2);
            int fd = open(path, WriteOnlyAppend, 0);
            dup2(fd, 2);
            close(fd);
        }

        /// <summary>
        /// The simulated scanner's lines, without their prefix.
        /// </summary>
        public string[] Lines
        {
            get
            {
                using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    return reader.ReadToEnd().Split('\n').Where(l => l.StartsWith("[spk-sim] "))
                                 .Select(l => l.Substring(10)).ToArray();
                }
            }
        }

        public string[] Commands(string name)
        {
            return Lines.Where(l => l.StartsWith(name + " ")).ToArray();
        }

        public void Dispose()
        {
            dup2(saved, 2);
            close(saved);
            File.Delete(path);
        }
    }

    /// <summary>
    /// The program's window as the program starts it, against the simulated scanners.
    /// </summary>
    sealed class App : IDisposable
    {
        public readonly Form1 Form;
        public readonly SimLog Sim = new SimLog();
        public readonly string DataDir;

        public App(string scanners = "polygon1.local,polygon2.local", string dataDir = null)
        {
            DataDir = dataDir ?? Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Environment.SetEnvironmentVariable("SPK_SIM_SCANNERS", scanners);
            Environment.SetEnvironmentVariable("SPK_DATA_DIR", DataDir);
            Form = new Form1();
            Form.Show();
            Ui.Pump(() => Log.Contains("No ipg laser has been selected") && Sim.Commands("spk_find_scanners").Any(),
                    "the start");
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public string Log
        {
            get { return Get<RichTextBox>("EventsLogBox").Text; }
        }

        public bool Locked
        {
            get { return Get<uint>("Sdh") != 0; }
        }

        public void WaitLog(string text)
        {
            Ui.Pump(() => Log.Contains(text), "the log line '" + text + "'",
                    () => Log + string.Join("\n", Sim.Lines));
        }

        public ListBox Scanners
        {
            get { return Get<Control>("laserDiscoveryCtrl1").Controls.OfType<ListBox>().Single(); }
        }

        public void ClickDiscovery(string button)
        {
            Get<Control>("laserDiscoveryCtrl1").Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>())
                                              .Single(b => b.Text == button).PerformClick();
        }

        public void Lock()
        {
            Scanners.SelectedIndex = 0;
            ClickDiscovery("Lock");
            WaitLog("ScanPack initialized successfully!");
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        /// <summary>
        /// Types the text into the box and presses Enter.
        /// </summary>
        public void Enter(string box, string text)
        {
            var textBox = Get<TextBox>(box);
            textBox.Text = text;
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                           .Invoke(textBox, new object[] { new KeyPressEventArgs('\r') });
        }

        /// <summary>
        /// Clicks the output button and waits for the output thread's last log line.
        /// </summary>
        public void Output(string button, string completion)
        {
            int before = Count(completion);
            Click(button);
            Ui.Pump(() => Count(completion) > before, "the log line '" + completion + "'");
        }

        public int Count(string text)
        {
            return Log.Split('\n').Count(line => line.Contains(text));
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
            {
                Form.Close();
            }
            // Lets the status thread see the closed library and end before the next test.
            Thread.Sleep(100);
            Application.DoEvents();
            Sim.Dispose();
        }

        /// <summary>
        /// The point of a simulated scanner's line, "... at (x, y, z) ...".
        /// </summary>
        public static float[] At(string line)
        {
            Match m = Regex.Match(line, @"at \(([^,]+), ([^,]+), ([^)]+)\)");
            return new[] { 1, 2, 3 }.Select(i => float.Parse(m.Groups[i].Value, CultureInfo.InvariantCulture)).ToArray();
        }
    }
}
