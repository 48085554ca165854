using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace TiltManager.Tests
{
    /// <summary>
    /// Runs stubs/receiver.py on a /dev/rfcomm link and keeps the lines it prints (the commands
    /// it received).
    /// </summary>
    public sealed class Receiver : IDisposable
    {
        private static int _next;
        private readonly Process _process;
        private readonly List<string> _lines = new List<string>();

        public static string Root { get; } = FindRoot();

        public string Port { get; }

        public Receiver(string stateFile = "receiver.state")
        {
            Port = $"/dev/rfcomm{90 + Interlocked.Increment(ref _next)}";
            _process = Start("python3", $"-u stubs/receiver.py {Port} stubs/{stateFile}", _lines);
            Ui.WaitUntil(() => File.Exists(Port));
        }

        public static Process Start(string file, string arguments, List<string> lines)
        {
            var process = new Process { StartInfo = new ProcessStartInfo(file, arguments) { WorkingDirectory = Root, UseShellExecute = false, RedirectStandardOutput = true } };
            process.OutputDataReceived += (s, e) => { lock (lines) if (e.Data != null) lines.Add(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            return process;
        }

        public bool Received(string text, int milliseconds = 10000) => Ui.WaitUntil(() => Lines.Any(l => l.Contains(text)), milliseconds);

        public string[] Lines { get { lock (_lines) return _lines.ToArray(); } }

        public bool HasExited => _process.HasExited;

        /// <summary>
        /// Stops the receiver the way a user would (SIGTERM), so that it removes its link.
        /// </summary>
        public void Dispose()
        {
            if (!_process.HasExited)
            {
                Process.Start("kill", _process.Id.ToString()).WaitForExit();
                _process.WaitForExit(5000);
            }
        }

        private static string FindRoot()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }
    }

    public static class Ui
    {
        /// <summary>
        /// Pumps the UI thread's messages until the condition holds or the time is up.
        /// </summary>
        public static bool WaitUntil(Func<bool> condition, int milliseconds = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Runs the action while answering every message box it opens; returns their texts.
        /// </summary>
        public static List<string> MessageBoxes(Action action)
        {
            var texts = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
                WaitUntil(() => false, 300);
            }
            return texts;
        }

        /// <summary>
        /// Hands a receiver reply, framed and checked as received, to a form's sentence handler.
        /// </summary>
        public static void Feed(Form form, string body)
        {
            var line = $"@{body}*{GNSS.SentenceFactory.ComputeCrc8(System.Text.Encoding.ASCII.GetBytes("@" + body)):X2}";
            Call(form, "NmeaReader_NmeaSentenceReceived", null, new GNSS.NmeaSentenceReceivedArgs(GNSS.SentenceFactory.Parse(line)));
        }

        /// <summary>
        /// Runs the action while answering each open-file dialog with the given file and each
        /// message box; returns the message boxes' texts.
        /// </summary>
        public static List<string> OpenFile(string file, Action action)
        {
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm").ToList())
                    {
                        var controls = All(dialog).ToList();
                        controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                    }
                };
                timer.Start();
                return MessageBoxes(action);
            }
        }

        private static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        public static object Call(object target, string method, params object[] arguments)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, arguments);
        }

        public static T Field<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// Sets a private enum field, such as a form's _initStatus, by the value's name.
        /// </summary>
        public static void SetState(object target, string field, string value)
        {
            var info = target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance);
            info.SetValue(target, Enum.Parse(info.FieldType, value));
        }

        /// <summary>
        /// Captures what the stand-ins write on standard output while the action runs.
        /// </summary>
        public static string Output(Action action)
        {
            var previous = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(TextWriter.Synchronized(writer));
            try { action(); }
            finally { Console.SetOut(previous); }
            return writer.ToString();
        }
    }
}
