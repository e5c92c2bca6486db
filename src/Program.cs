/*
 * Runs the app with LoginForm as its main window.
 */
using System;
using System.Windows.Forms;
namespace RendaVel
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.Run(new LoginForm());
        }
    }
}
