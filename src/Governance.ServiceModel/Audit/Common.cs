/*
 * PagedServiceReturn pairs one page of items with the total match count, and PageOptions carries
 * the paging, search, sort and date settings for a list request.
 */
using System.Collections.Generic;

namespace Governance.ServiceModel.Audit;

public class PagedServiceReturn<T>
{
    public IList<T> Items { get; set; } = null!;
    public int TotalCount { get; set; }
}

public class PageOptions
{
    public bool ShowPager { get; set; } = true;
    public bool OnlyActive { get; set; } = true;
    public int PageSize { get; set; }
    public int PageIndex { get; set; }
    public int? Skip { get; set; }
    public string? Search { get; set; }
    public string? SortingField { get; set; }
    public bool IsDesc { get; set; } = false;
    public bool ShowSearch { get; set; } = false;
    public DateTime? DateStart { get; set; }
    /// <summary>
    /// Starts as an empty list, so options can be added without a null check.
    /// </summary>
    public List<SearchOption> SearchOptions { get; set; } = new List<SearchOption>();
}
