/*
 * A window that lists log entries in a source and message table and serves as a logger itself.
 */
using System.Windows.Forms;
using H3.Logging;

namespace H3.GUI
{
    // Lists every entry logged through GetLogger(); closing it only hides it.
    public class LogForm : Form, ILogger
    {
        private ListView listView;

        public LogForm()
        {
            listView = new ListView();
            listView.Name = "listView";
            listView.Dock = DockStyle.Fill;
            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.Columns.Add("Source", 200);
            listView.Columns.Add("Message", 500);
            this.Controls.Add(listView);
            this.ClientSize = new System.Drawing.Size(720, 300);
            this.Text = "Log";
        }

        public ILogger GetLogger()
        {
            return this;
        }

        public void Log(string source, string message)
        {
            // Invoke runs the add on the form's UI thread, so Log may be called from worker
            // threads, and the caller waits until the row is added.
            Invoke((MethodInvoker)delegate
            {
                listView.Items.Add(new ListViewItem(new[] { source, message }));
            });
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close by the user becomes a hide, which keeps the form and its rows for
            // showing again; closes for other reasons go through.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
