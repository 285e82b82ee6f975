/*
 * Starts the main form PQ00A, passing it the first command-line argument when one is given.
 */
using System;
using System.Windows.Forms;

namespace Obdalin.Forms
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(args.Length > 0 ? new PQ00A(args[0]) : new PQ00A());
        }
    }
}
