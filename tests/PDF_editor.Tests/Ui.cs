using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PDF_editor.Tests
{
    /// <summary>
    /// Reaches the forms' private members, and answers the modal dialogs that their handlers open,
    /// as a user would: a message box by the text of a button, a file dialog by a file name, any
    /// other form by an action.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object Owner, string Name)
        {
            // Private fields of a base class are found on that class only.
            Type Type = Owner.GetType();
            while (Type.GetField(Name, Any) == null)
                Type = Type.BaseType;
            return (T)Type.GetField(Name, Any).GetValue(Owner);
        }

        public static object Call(object Owner, string Name, params object[] Args)
        {
            try { return Owner.GetType().GetMethod(Name, Any).Invoke(Owner, Args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); return null; }
        }

        /// <summary>
        /// Runs the handler Name of Owner with empty arguments; each dialog it opens gets the next
        /// answer. Returns the texts of the message boxes shown.
        /// </summary>
        public static List<string> Click(object Owner, string Name, params object[] Answers)
        {
            return Answer(() => Call(Owner, Name, null, EventArgs.Empty), Answers);
        }

        /// <summary>
        /// Dialogs opened while another dialog is answered belong to the innermost call.
        /// </summary>
        static int Depth;

        public static List<string> Answer(Action Act, params object[] Answers)
        {
            int Level = ++Depth;
            var Messages = new List<string>();
            var Done = new HashSet<Form>();
            var Queue = new Queue<object>(Answers);
            var T = new Timer() { Interval = 50 };
            int Ticks = 0;
            T.Tick += (s, e) =>
            {
                if (Level != Depth)
                    return;
                Form F = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !Done.Contains(f));
                if (F == null)
                    return;
                // Mono's file dialog hangs when it closes while it still makes the thumbnails of
                // the images in its folder, so it is given half a second for them.
                if (F.GetType().Name == "DialogForm" && ++Ticks < 10)
                    return;
                Ticks = 0;
                Done.Add(F);
                object A = Queue.Count > 0 ? Queue.Dequeue() : null;
                // The answer runs after this tick, so that a dialog which it opens gets ticks too.
                F.BeginInvoke((Action)(() => Reply(F, A, Messages)));
            };
            T.Start();
            try { Act(); }
            finally { T.Stop(); T.Dispose(); Depth--; }
            return Messages;
        }

        static void Reply(Form F, object A, List<string> Messages)
        {
            if (F.GetType().Name == "MessageBoxForm")
            {
                Messages.Add(Get<string>(F, "msgbox_text"));
                Button[] Buttons = Get<Button[]>(F, "buttons");
                (Buttons.FirstOrDefault(b => b != null && b.Text.Replace("&", "") == (string)A) ?? Buttons[0]).PerformClick();
            }
            else if (F.GetType().Name == "DialogForm" && A is string)
            {
                object Dialog = Get<object>(F, "owner");
                Get<ComboBox>(Dialog, "fileNameComboBox").Text = (string)A;
                Get<Button>(Dialog, "openSaveButton").PerformClick();
            }
            else if (A is Action<Form>)
                ((Action<Form>)A)(F);
            else
                F.Close();
        }

        /// <summary>
        /// A fresh folder for one test's files.
        /// </summary>
        public static string TempFolder()
        {
            string Folder = Path.Combine(Path.GetTempPath(), "pdftovideo-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            return Folder;
        }
    }
}
