// Stand-in for the game's 64- and 32-bit executables and for the dedicated server's manager, which
// these machines don't have: it shows its own name, its arguments and its working folder in a small
// window, prints the same line, and stays until the window is closed.
using System;
using System.IO;
using System.Windows.Forms;

namespace StandIn
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            String line = Path.GetFileName(Application.ExecutablePath) + " " + String.Join(" ", args) + " (in " + Environment.CurrentDirectory + ")";
            Console.WriteLine(line);

            Form window = new Form();
            window.Text = Path.GetFileName(Application.ExecutablePath);
            window.Width = 600;
            window.Height = 120;
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.Text = line;
            window.Controls.Add(label);
            Application.Run(window);
        }
    }
}
