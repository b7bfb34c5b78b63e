/*
 * Wraps a private list of filter results, with ordered adding, indexed reads, a count, clearing
 * and enumeration.
 */
using System.Collections.Generic;

namespace IXNOVIA.Search.Filter.Result
{
  public class FilterResults
  {
    private List<IFilterResult> _filterResults = new List<IFilterResult>();

    /// <summary>
    /// Having a public GetEnumerator lets foreach loop over this class even though it does not
    /// implement IEnumerable.
    /// </summary>
    public IEnumerator<IFilterResult> GetEnumerator()
    {
      return _filterResults.GetEnumerator();
    }

    public IFilterResult GetItem(int index)
    {
      return _filterResults[index];
    }

    public void Clear()
    {
      _filterResults.Clear();
    }

    public int Count => _filterResults.Count;

    public void Add(IFilterResult filterResult)
    {
      // Nulls and duplicates are kept, in the order they were added.
      _filterResults.Add(filterResult);
    }
  }
}
