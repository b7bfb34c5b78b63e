// Stand-in for the Windows shell's context menu, which this machine lacks:
// one item per file, named after it, that starts the file.
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace H3.GUI
{
    public class ShellContextMenu
    {
        public void ShowContextMenu(FileInfo[] files, Point screenPoint)
        {
            var menu = new ContextMenuStrip();
            foreach (FileInfo file in files)
            {
                string path = file.FullName;
                menu.Items.Add(file.Name, null, delegate { Process.Start(path); });
            }
            menu.Show(screenPoint);
        }
    }
}
