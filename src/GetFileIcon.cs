/*
 * Loads the icon Windows associates with a file on a background thread, scales it to 16 and 32
 * pixels, and passes both to the window that owns the ListView item. Once TerminateThread() has
 * been called, neither icons nor errors are reported, so a thread that outlives its item stays
 * silent.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using H3.Logging;

namespace IXNOVIA
{
    // Gets a file's small and large icons on a thread of its own and hands them
    // to the ResultForm that holds the ListView.
    public class GetFileIcon
    {
        private string _path;
        private ListViewItem _lvItem;
        private ResultForm _form;
        private ILogger _logger;
        private volatile bool _terminated;

        public GetFileIcon(string path, ListViewItem lvItem, ListView listView, ILogger logger)
        {
            _path = path;
            _lvItem = lvItem;
            _form = (ResultForm)listView.FindForm();
            _logger = logger;

            // Started only after every field is set, since Run reads them on the new thread; as a
            // background thread it won't keep the process alive.
            new Thread(Run) { IsBackground = true }.Start();
        }

        public void TerminateThread()
        {
            _terminated = true;
        }

        private void Run()
        {
            try
            {
                Icon icon = Icon.ExtractAssociatedIcon(_path);
                Icon smallIcon = new Icon(icon, 16, 16);
                Icon largeIcon = new Icon(icon, 32, 32);

                if (!_terminated)
                    _form.OnGotIcons(_lvItem, smallIcon, largeIcon);
            }
            catch (Exception ex)
            {
                if (!_terminated)
                    _logger.Log("GetFileIcon", _path + ": " + ex.Message);
            }
        }
    }
}
