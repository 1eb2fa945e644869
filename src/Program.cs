namespace TCPtz
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Command-line arguments are handed to the form, which builds its controls and then
            // tries to open the first serial port found.
            Application.Run(new ptzwin(args));
        }
    }
}
