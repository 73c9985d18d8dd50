/*
 * Runs the application with a Parser window as its main form.
 */
using System;
using System.Windows.Forms;

namespace MathParser.v._3
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Parser());
        }
    }
}
