/*
 * Holds one file's content-search outcome: the total match count and the line groups around each
 * match, enumerable in the order found, plus the filter that produced it.
 */
using System.Collections;
using System.Collections.Generic;

namespace IXNOVIA.Search.Filter.Result
{
  public class FileContainsStringResult : IFilterResult, IEnumerable<string[]>
  {
    private FileContainsStringFilter _filter;
    private List<string[]> _foundLines = new List<string[]>();

    public FileContainsStringResult(FileContainsStringFilter filter)
    {
      _filter = filter;
    }

    /// <summary>
    /// Summed by the filter across all lines, overlapping hits included.
    /// </summary>
    public int TimesFoundInWholeFile { get; set; }

    public IFilter GetFilter()
    {
      return _filter;
    }

    // A matching line with the line before and the line after it.
    public void Add(string[] foundLines)
    {
      _foundLines.Add(foundLines);
    }

    public IEnumerator<string[]> GetEnumerator()
    {
      return _foundLines.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
  }
}
