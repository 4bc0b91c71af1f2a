using System;
using System.Windows.Forms;

namespace priroza
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Priroza());
        }
    }
}
