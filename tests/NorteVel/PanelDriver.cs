using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Robotics.Tests.NorteVel
{
    // Reaches the controls of NorteVel's screens and dialogs as a user's clicks would, on the UI thread.
    static class PanelDriver
    {
        // A field of the program's own classes (the designer fields are private).
        public static T Get<T>(object owner, string name)
        {
            FieldInfo field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)field.GetValue(owner);
        }

        public static void Click(NorteVelApp app, Control root, string name)
        {
            app.Ui(() => ((Button)root.Controls.Find(name, true).Single()).PerformClick());
        }

        public static string Text(NorteVelApp app, Control root, string name)
        {
            return app.Ui(() => root.Controls.Find(name, true).Single().Text);
        }

        // Starts a click that opens a modal dialog and returns at once (the dialog runs the UI thread's loop).
        public static void ClickLater(NorteVelApp app, Control root, string name)
        {
            app.Main.BeginInvoke(new Action(() => ((Button)root.Controls.Find(name, true).Single()).PerformClick()));
        }

        public static T WaitOpen<T>(NorteVelApp app) where T : Form
        {
            T form = null;
            Assert.True(NorteVelApp.WaitFor(() => (form = app.Ui(() => Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible))) != null, 10000), typeof(T).Name + " did not open");
            return form;
        }

        // The program's alarm dialog (Global.Message).
        public static Form WaitMessage(NorteVelApp app)
        {
            Form form = null;
            Assert.True(NorteVelApp.WaitFor(() => (form = app.Ui(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name == "Message"))) != null, 10000), "no alarm shown");
            return form;
        }

        public static void Close(NorteVelApp app, Form form, DialogResult result)
        {
            app.Ui(() => form.DialogResult = result);
            Assert.True(NorteVelApp.WaitFor(() => !app.Ui(() => form.Visible), 10000), form.GetType().Name + " did not close");
        }
    }
}
