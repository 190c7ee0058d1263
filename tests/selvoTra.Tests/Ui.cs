using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace selvoTra.Tests
{
    /// <summary>
    /// Drives forms as a person would: fields by their designer names, clicks through the
    /// handlers, and answers message boxes while recording their texts.
    /// </summary>
    public static class Ui
    {
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        public static readonly List<string> MessageBoxTexts = new List<string>();
        public static DialogResult Answer = DialogResult.OK;
        /// <summary>
        /// Called for every other open form at each tick: answers modal dialogs.
        /// </summary>
        public static Action<Form> FormHandler = f => { };
        private static Timer _timer;

        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, All);
                if (field != null)
                    return (T)field.GetValue(owner);
                var property = type.GetProperty(name, All);
                if (property != null)
                    return (T)property.GetValue(owner);
            }
            throw new MissingMemberException(owner.GetType().Name, name);
        }

        public static void Click(object owner, string handler)
        {
            var method = owner.GetType().GetMethod(handler, All);
            var eventArgs = method.GetParameters()[1].ParameterType == typeof(EventArgs) ? EventArgs.Empty : null;
            method.Invoke(owner, new object[] { null, eventArgs });
        }

        public static void SetText(object owner, string control, string text) => Field<Control>(owner, control).Text = text;

        /// <summary>
        /// Starts answering message boxes on the UI thread and forgets the texts seen before; the
        /// text of a box shown from another thread is marked.
        /// </summary>
        public static void AnswerMessageBoxes(DialogResult answer)
        {
            Answer = answer;
            lock (MessageBoxTexts)
                MessageBoxTexts.Clear();
            if (_timer != null)
                return;
            _timer = new Timer { Interval = 50 };
            _timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    lock (MessageBoxTexts)
                        MessageBoxTexts.Add((box.InvokeRequired ? "(off the UI thread) " : "") + (string)box.GetType().GetField("msgbox_text", All).GetValue(box));
                    box.DialogResult = Answer;
                    box.Close();
                }
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name != "MessageBoxForm").ToList())
                    FormHandler(form);
            };
            _timer.Start();
        }
    }
}
