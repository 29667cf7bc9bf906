using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The plug-in keeps its job in static state and settings: its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BatchPublish.Tests
{
    static class Helpers
    {
        /// <summary>
        /// Acts on the first visible form that matches once it shows, from within the modal loop
        /// that the code under test runs. Dispose the timer it returns once the code has run.
        /// </summary>
        public static Timer WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
            return timer;
        }

        public static Timer WhenShown<T>(Action<T> act) where T : Form
        {
            return WhenShown(form => form is T, form => act((T)form));
        }

        public static T Control<T>(this Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Press(this Form form, string name)
        {
            form.Control<Button>(name).PerformClick();
        }

        /// <summary>What the host printed, its alerts among it, while the action ran.</summary>
        public static string HostOutput(Action act)
        {
            TextWriter old = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                act();
            }
            finally
            {
                Console.SetOut(old);
            }
            return output.ToString();
        }

        public static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bp-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>Writes an ASCII DXF drawing with one LAYOUT object per name.</summary>
        public static string Drawing(string folder, string fileName, params string[] layouts)
        {
            string path = Path.Combine(folder, fileName);
            File.WriteAllText(path, "0\nSECTION\n2\nOBJECTS\n"
                + string.Concat(layouts.Select(name => "0\nLAYOUT\n100\nAcDbPlotSettings\n1\n\n100\nAcDbLayout\n1\n" + name + "\n"))
                + "0\nENDSEC\n0\nEOF\n");
            return path;
        }
    }
}
