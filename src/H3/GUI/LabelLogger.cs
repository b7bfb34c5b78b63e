/*
 * Counts log entries and writes the count into a status-bar label, moving the update onto the
 * label's UI thread when called from another thread.
 */
using System.Threading;
using System.Windows.Forms;
using H3.Logging;

namespace H3.GUI
{
    // Shows how many entries were logged on a label, e.g. "View log ({COUNT})".
    public class LabelLogger : ILogger
    {
        private ToolStripStatusLabel _label;
        private string _format;
        private int _count;

        public LabelLogger(ToolStripStatusLabel label, string format)
        {
            _label = label;
            _format = format;
        }

        public void Log(string source, string message)
        {
            // The incremented value is captured so each update shows its own count; the third call
            // shows 3.
            int count = Interlocked.Increment(ref _count);
            MethodInvoker action = delegate { _label.Text = _format.Replace("{COUNT}", count.ToString()); };

            if (_label.Owner.InvokeRequired)
                _label.Owner.Invoke(action);
            else
                action();
        }
    }
}
