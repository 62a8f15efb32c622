using System;
using System.Windows.Forms;

namespace ZentaLio
{
    static class Program
    {
        /// <summary>
        /// The arguments are the program's modes ("StoneMode" or "update"), read by
        /// FormSystemStatus.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new FormSystemStatus(args));
        }
    }
}
