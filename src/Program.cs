/*
 * Starts the application by running the Priroza window as its main form on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Priroza());
        }
    }
}
