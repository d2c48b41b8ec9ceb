/*
 * Entry point: shows Form1 modally on a single-threaded apartment thread.
 */
using System;

namespace TELNOVIA
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            new Form1().ShowDialog();
        }
    }
}
