using System;
using System.Windows.Forms;

namespace BachPublishRegulator
{
    static class Program
    {
        /// <summary>
        /// Runs the regulator's window; its argument BATCH_PUBLISH,... is read by RegulatorForm.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new RegulatorForm());
        }
    }
}
