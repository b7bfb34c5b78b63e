/*
 * Turns the command-line arguments into a folder search and runs its result window until it
 * closes, showing usage instead when the first argument is not an existing folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using IXNOVIA.Search;
using IXNOVIA.Search.Filter;

namespace IXNOVIA
{
    public static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on its UI thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            FileSearch search = CreateSearch(args);
            if (search == null)
            {
                MessageBox.Show("Usage: IXNOVIA.exe FOLDER [SEARCH_TERM [/case]]", "IXNOVIA");
                return;
            }

            Application.Run(search.Form);
        }

        // The result window and the search of args[0] that starts once it is shown;
        // null when there is no such folder.
        public static FileSearch CreateSearch(string[] args)
        {
            if (args.Length == 0 || !Directory.Exists(args[0]))
                return null;

            // With no term, nothing is added to the filters and no content filter exists.
            string searchTerm = args.Length > 1 ? args[1] : "";

            ResultForm form = new ResultForm();
            form.FolderLabel = args[0];
            form.SearchTerm = searchTerm;

            Filters filters = new Filters();
            FileContainsStringFilter filter = null;
            if (searchTerm.Length > 0)
            {
                // The search is case-sensitive only when the third argument is exactly "/case", as
                // in FOLDER Foo /case.
                filter = new FileContainsStringFilter(searchTerm, args.Length > 2 && args[2] == "/case");
                filters.Add(filter);
            }

            return new FileSearch(form, args[0], filters, filter);
        }
    }
}
