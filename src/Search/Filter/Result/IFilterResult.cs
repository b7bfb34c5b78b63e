/*
 * Details gathered about one file, tied to the filter that gathered them.
 */
namespace IXNOVIA.Search.Filter.Result
{
  public interface IFilterResult
  {
    IFilter GetFilter();
  }
}
