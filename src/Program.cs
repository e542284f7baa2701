/*
 * Starts the Windows Forms message loop on a new Downloader form.
 */
using System;
using System.Windows.Forms;

namespace LorveLor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Downloader());
        }
    }
}
