using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GalvaNix.Tests
{
    [CollectionDefinition("Form")]
    public class FormCollection : ICollectionFixture<FormFixture>
    {
    }

    /// <summary>
    /// The program started as its user starts it: Program.Main on a thread of its own, with a
    /// home folder of its own for the settings and the registry. The message boxes it shows are
    /// recorded and answered by Answer, as a user would answer them.
    /// </summary>
    public class FormFixture : IDisposable
    {
        public AstroToolsForm Form { get; private set; }
        public readonly List<string> Messages = new List<string>();
        public Func<string, DialogResult> Answer = text => DialogResult.OK;
        public readonly string Home;
        readonly Thread ui;
        readonly Thread dismisser;
        volatile bool running = true;

        public FormFixture()
        {
            Home = Path.Combine(Path.GetTempPath(), "galvanix-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("HOME", Home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, ".local", "share"));
            // Started from another folder than its own, as from a shortcut: it finds its files.
            Directory.SetCurrentDirectory(Home);
            // As the start command does: the exiftool stand-in on the PATH.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs"));
            Environment.SetEnvironmentVariable("PATH", Path.Combine(stubs, "exiftool") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));

            MethodInfo main = typeof(AstroToolsForm).Assembly.GetType("GalvaNix.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            ui = new Thread(() => main.Invoke(null, null));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            dismisser = new Thread(AnswerMessageBoxes) { IsBackground = true };
            dismisser.Start();

            DateTime end = DateTime.Now.AddSeconds(60);
            while (Form == null && DateTime.Now < end)
            {
                Thread.Sleep(100);
                Form = OpenForms().OfType<AstroToolsForm>().FirstOrDefault(f => f.IsHandleCreated && f.Visible);
            }
            if (Form == null)
                throw new InvalidOperationException("The main window did not open: " + string.Join(" | ", Messages));
            // Mono posts every WindowsFormsSynchronizationContext through one control made on the
            // first thread that made a control; after a test that made controls on its own thread,
            // the window's posts (the camera's events) would go to that thread. As in the program,
            // they go to the window's thread.
            Run(() => typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic)?.SetValue(null, Form));
        }

        static List<Form> OpenForms()
        {
            try
            {
                return Application.OpenForms.Cast<Form>().ToList();
            }
            catch (InvalidOperationException)
            {
                return new List<Form>();
            }
        }

        void AnswerMessageBoxes()
        {
            FieldInfo textField = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm").GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            HashSet<Form> answered = new HashSet<Form>();
            while (running)
            {
                foreach (Form box in OpenForms().Where(f => f.GetType().Name == "MessageBoxForm" && f.IsHandleCreated && !answered.Contains(f)))
                {
                    string text = (string)textField.GetValue(box);
                    lock (Messages)
                        Messages.Add(text);
                    answered.Add(box);
                    DialogResult result = Answer(text);
                    box.BeginInvoke(new MethodInvoker(delegate { box.DialogResult = result; }));
                }
                Thread.Sleep(100);
            }
        }

        public void Run(Action action)
        {
            Form.Invoke(action);
        }

        public T Run<T>(Func<T> function)
        {
            return (T)Form.Invoke(function);
        }

        /// <summary>
        /// Waits until the condition, read on the window's thread, holds.
        /// </summary>
        public bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                if (Run(condition))
                    return true;
                Thread.Sleep(100);
            }
            return false;
        }

        public T Control<T>(string name) where T : Control
        {
            return (T)Run(() => Form.Controls.Find(name, true).Single());
        }

        public T Field<T>(string name)
        {
            return (T)typeof(AstroToolsForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public void SetField(string name, object value)
        {
            typeof(AstroToolsForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(Form, value);
        }

        public void Call(string method, params object[] args)
        {
            MethodInfo m = typeof(AstroToolsForm).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            Run(() => m.Invoke(Form, args));
        }

        public void Dispose()
        {
            try
            {
                Run(() => Form.Close());
                ui.Join(10000);
            }
            finally
            {
                running = false;
            }
        }
    }
}
