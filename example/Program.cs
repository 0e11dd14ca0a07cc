using System;
using System.IO;
using System.Windows.Forms;

namespace COH2RGTBrowser
{
    /// <summary>
    /// Prints the folder tree of the paths in a file, one a line, then broadcasts a window message.
    /// Arguments: the file, then optionally the base directory name and the separator.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            var populator = new TreeviewFilePathPopulator(File.ReadAllLines(args[0]), args.Length > 1 ? args[1] : "root", true, args.Length > 2 ? args[2] : "\\");
            Print(populator.GetResult(), "");
            Console.WriteLine("fileCount: " + populator.fileCount);
            Console.WriteLine(populator.GetLogs());
            var message = WIN32Imports.RegisterWindowMessage("WM_SHOWME");
            Console.WriteLine("WM_SHOWME: " + message + ", posted: " + WIN32Imports.PostMessage((IntPtr)WIN32Imports.HWND_BROADCAST, message, IntPtr.Zero, IntPtr.Zero));
        }

        static void Print(TreeNode node, string indent)
        {
            Console.WriteLine(indent + node.Text + (node.Tag == null ? "" : " = " + node.Tag));
            foreach (TreeNode child in node.Nodes)
            {
                Print(child, indent + "  ");
            }
        }
    }
}
