using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share static bitmaps and one X connection, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Games.Tests
{
    /// <summary>
    /// Reaches the forms' private handlers and state, as the tests drive them the way the window
    /// does. The test host runs in the output folder, where the forms find their files.
    /// </summary>
    static class Reflect
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Makes a form and runs its Form1_Load handler, as its Load event does.</summary>
        public static T Loaded<T>() where T : new()
        {
            var form = new T();
            Call(form, "Form1_Load", form, EventArgs.Empty);
            return form;
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Any).SetValue(target, value);
        }

        /// <summary>Empties a form's board brd, for a test that sets its own pieces.</summary>
        public static int[,] Cleared(object form)
        {
            var brd = Get<int[,]>(form, "brd");
            Array.Clear(brd, 0, brd.Length);
            return brd;
        }

        /// <summary>How many cells of a board hold a piece.</summary>
        public static int Blocks(int[,] brd)
        {
            return brd.Cast<int>().Count(piece => piece > 0);
        }

        public static MouseEventArgs Mouse(int x, int y)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        public static PaintEventArgs Paint(Bitmap window)
        {
            return new PaintEventArgs(Graphics.FromImage(window), new Rectangle(0, 0, window.Width, window.Height));
        }

        public static void Same(Color expected, Color actual)
        {
            Assert.Equal(expected.ToArgb(), actual.ToArgb());
        }
    }
}
