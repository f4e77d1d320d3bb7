/*
 * Runs the workspace window until it closes, which ends the program.
 */
using System.Windows.Forms;

namespace Halo2Guerilla
{
    static class Program
    {
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
