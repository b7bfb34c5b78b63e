/*
 * Runs a file through the added filters in order, stopping at the first one it fails. It records
 * each passing filter's result on the file and reports whether any content-search filter was
 * reached.
 */
using System.Collections.Generic;

namespace IXNOVIA.Search.Filter
{
  public class Filters
  {
    public struct PassesAllFiltersResult
    {
      public bool PassedAll;

      // When true, the caller will need to verify if the file passed or
      // failed the intended search string.
      public bool RequiredInspectionOfFile;
    }

    private List<IFilter> _filters = new List<IFilter>();

    public void Add(IFilter f)
    {
      _filters.Add(f);
    }

    public PassesAllFiltersResult PassesAllFilters(ref FilteredFile file)
    {
      PassesAllFiltersResult result;

      result.PassedAll = true;
      result.RequiredInspectionOfFile = false;

      foreach (var f in _filters)
      {
        // This is set before the filter runs, so it stays true even when this filter fails.
        if (f is FileContainsStringFilter)
          result.RequiredInspectionOfFile = true;

        if (!f.FilePassesFilter(file.file))
        {
          result.PassedAll = false;
          break;
        }

        // Only filters that passed reach this point, so results stop at the first failure.
        file.filterResults.Add(f.GetFilterResult());
      }

      return result;
    }
  }
}
