using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
    /// <summary>
    /// Drives the program as a person would: the real frmMain shown, files picked in its Open
    /// dialog, commands typed at the prompt. Private handlers and fields are reached by reflection,
    /// and modal dialogs are answered from a timer that runs inside their message loop.
    /// </summary>
    static class Ui
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Members).GetValue(owner);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            try
            {
                owner.GetType().GetMethod(method, Members).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>4096 bytes: a block of text, a block of zeros, then random bytes.</summary>
        public static byte[] Sample()
        {
            byte[] data = new byte[4096];
            for (int i = 0; i < 1024; i++)
                data[i] = (byte)"The quick brown fox jumps over the lazy dog. "[i % 45];
            byte[] random = new byte[2048];
            new Random(1).NextBytes(random);
            random.CopyTo(data, 2048);
            return data;
        }

        public static frmMain Start()
        {
            frmMain main = new frmMain();
            main.Show();
            return main;
        }

        /// <summary>Writes data to a new file and opens it with the Open button.</summary>
        public static string Open(frmMain main, byte[] data)
        {
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, data);
            Answer(() => Call(main, "menuOpen_Click", null, EventArgs.Empty), "Open", path);
            return path;
        }

        /// <summary>Types a command into the prompt and presses Enter.</summary>
        public static void Prompt(frmMain main, string command)
        {
            Get<ToolStripTextBox>(main.sm, "menuPrompt").Text = command;
            Call(main.sm, "menuPrompt_KeyPress", null, new KeyPressEventArgs('\r'));
        }

        /// <summary>
        /// Runs act, which shows a modal dialog, and answers it: a file name goes into the second
        /// ComboBox of Mono's file dialog, then the button with this text is clicked. Returns the
        /// message of a message box, or null when no dialog came.
        /// </summary>
        public static string Answer(Action act, string button, string fileName = null)
        {
            string message = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
                if (!dialog.Modal)
                    return;
                timer.Stop();
                FieldInfo text = dialog.GetType().GetField("msgbox_text", Members);
                message = text == null ? dialog.Text : (string)text.GetValue(dialog);
                if (fileName != null)
                    All<ComboBox>(dialog).ElementAt(1).Text = fileName;
                All<Button>(dialog).First(b => b.Text == button).PerformClick();
            };
            timer.Start();
            act();
            timer.Stop();
            return message;
        }

        static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T)
                    yield return (T)c;
                foreach (T inner in All<T>(c))
                    yield return inner;
            }
        }
    }
}
