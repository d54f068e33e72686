using AutoMapper;
using AutoMapper.QueryableExtensions;
using Governance.Utilities.Extensions;
using System.Linq.Dynamic.Core;

namespace Governance.ServiceModel;

/// <summary>
/// Filtering, ordering and paging helpers. The string filters and sort expressions are parsed by
/// System.Linq.Dynamic.Core.
/// </summary>
public static class IQueryableExtensions
{
    /// <summary>
    /// Applies dynamic where filters to <paramref name="query"/>, optionally converting them with <paramref name="replacements"/> first
    /// </summary>
    /// <typeparam name="T">type of underlying query including propreties that are filtrable</typeparam>
    /// <param name="query">query</param>
    /// <param name="whereFilters">dynamic where filters</param>
    /// <param name="replacements">replacements used to convert the where filters</param>
    /// <returns>the filtered query, or <paramref name="query"/> when there are no filters</returns>
    static public IQueryable<T> WithDynamicFilters<T>(this IQueryable<T> query, string? whereFilters, 
        Dictionary<string, string>? replacements = null)
    {
        // The null-forgiving operator only silences the compiler. When replacements are given,
        // whereFilters reaches ConvertWhereFilters even if it is null.
        string? convertedWhere = replacements != null ? 
            whereFilters!.ConvertWhereFilters(replacements) : 
            whereFilters;

        // Null, empty or whitespace filters return the query unchanged instead of going to the
        // parser.
        if (!string.IsNullOrWhiteSpace(convertedWhere))
        {
            return query.Where(convertedWhere);
        }

        return query;
    }

    /// <summary>
    /// Could just use OrderBy however had some issues with this passing through to QueryableExtensions
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="query"></param>
    /// <param name="orderByString"></param>
    /// <returns></returns>
    static public IQueryable<T> WithDynamicOrderBy<T>(this IQueryable<T> query, string orderByString)
    {
        // A blank order string leaves the query in whatever order it already has.
        if (!string.IsNullOrWhiteSpace(orderByString))
        {
            return query.OrderBy(orderByString);
        }

        return query;
    }

    /// <summary>
    /// Returns a <see cref="PagedResult{T}" /> of <typeparamref name="TOut"/>, projected from <typeparamref name="T"/> using <paramref name="mapperConfig"/>
    /// </summary>
    /// <param name="query"></param>
	/// <param name="where">dynamic where filters, this is configuration of the <typeparamref name="TOut"/></param>
	/// <param name="orderBy">dynamic order by filters, configuration of the <typeparamref name="TOut"/></param>
	/// <param name="skip">Index of the first record to be retrieved</param>
    /// <param name="take">The number of results per page</param>
    /// <param name="mapperConfig">An instance of <see cref="IConfigurationProvider" /> containing config to map 
    /// <typeparamref name="T" /> => <typeparamref name="TOut" />. <typeparamref name="TOut" /> will be the final
    /// return type of <paramref name="query"/></param>
    /// <returns>a <see cref="PagedResult{T}" /> of <typeparamref name="TOut"/></returns>
    public static PagedResult<TOut> GetProjectedPage<T, TOut>(this IQueryable<T> query, string? where, string? orderBy, int? skip, int? take,
        IConfigurationProvider mapperConfig) where T : class where TOut : class
    {
		// Projection happens first, so the where and orderBy expressions name members of TOut, not
		// of T.
		var projected = query.ProjectTo<TOut>(mapperConfig);

		// The defaults are 10 rows per page, starting at row 0. A take of 0 throws
		// DivideByZeroException on the integer division below.
		var pageSize = take ?? 10;
		var pageIndex = skip ?? 0;
		// skip is a row offset, not a page number. For example, skip 25 with take 10 gives
		// CurrentPage 3, while the rows returned are 26 to 35.
		var currentPage = pageIndex / pageSize + 1;

		if (!string.IsNullOrWhiteSpace(where)) { projected = projected.Where(where); }
        if (!string.IsNullOrWhiteSpace(orderBy)) { projected = projected.OrderBy(orderBy); }

        // The count runs after filtering, so RowCount and PageCount describe the filtered set and
        // not the whole query.
        var rowCount = projected.Count();

		// PageCount rounds up, so 25 rows at 10 per page gives 3. Results skips rows, not pages.
		return new PagedResult<TOut>
		{
			RowCount = rowCount,
			PageCount = (int)Math.Ceiling((double)rowCount / pageSize),
            PageSize = pageSize,
			CurrentPage = currentPage,
			Results = projected.Skip(pageIndex).Take(pageSize).ToList()
        };
	}

	/// <summary>
	/// Returns a <see cref="PagedResult{T}" /> of <typeparamref name="TOut"/>, projected from <typeparamref name="T"/> using <paramref name="mapperConfig"/>
	/// </summary>
	/// <param name="query"></param>
	/// <param name="skip">Index of the first record to be retrieved</param>
	/// <param name="take">Max number of records to retrieve</param>
	/// <param name="mapperConfig">An instance of <see cref="IConfigurationProvider" /> containing config to map 
	/// <typeparamref name="T" /> => <typeparamref name="TOut" />. <typeparamref name="TOut" /> will be the final
	/// return type of <paramref name="query"/></param>
	/// <returns>a <see cref="PagedResult{T}" /> of <typeparamref name="TOut"/></returns>
	public static PagedResult<TOut> GetProjectedPage<T, TOut>(this IQueryable<T> query, int? skip, int? take, 
        IConfigurationProvider mapperConfig) where T : class where TOut : class
    {
        // The same defaults apply: 10 rows per page, starting at row 0.
        var pageSize = take ?? 10;
        var pageIndex = skip ?? 0;
        // No filter or sort is applied here, so rows come in whatever order the query already has.
        var rowCount = query.Count();
        var currentPage = pageIndex / pageSize + 1;

        // Paging happens on T before projection, so only the rows on the page are mapped to TOut.
        return new PagedResult<TOut>
        {
            RowCount = rowCount,
            PageCount = (int)Math.Ceiling((double)rowCount / pageSize),
            PageSize = pageSize,
            CurrentPage = currentPage,
            Results = query.Skip(pageIndex).Take(pageSize).ProjectTo<TOut>(mapperConfig).ToList()
        };
    }


	/// <summary>
	/// Convert the given linq value to a <see cref="PagedResult{TOut}" />
	/// </summary>
	/// <param name="query"></param>
	/// <param name="skip">Index of the first record to be retrieved</param>
	/// <param name="take">Max number of records to retrieve</param>
	/// <param name="conversionFunction">Function to remap from <typeparamref name="T"/> to <typeparamref name="TOut"/>result</param>
	/// <returns>a <see cref="PagedResult{TOut}" /> of <typeparamref name="TOut"/></returns>
	public static PagedResult<TOut> GetPagedConvertedFromSkipTake<T, TOut>(this IQueryable<T> query, int? skip, int? take,
        Func<IEnumerable<T>, IEnumerable<TOut>> conversionFunction)
        where T : class where TOut : class
    {
        // The default page size here is 20, not the 10 used by GetProjectedPage.
        var skipValue = skip ?? 0;
        var takeValue = take ?? 20;

        // The conversion runs in memory, on the loaded page only.
        var results = query.GetPagedFromSkipTake(skipValue, takeValue);
        return results.ConvertItems(conversionFunction);
    }

    /// <summary>
	/// Returns a <see cref="PagedResult{TOut}" /> of <typeparamref name="TOut"/>, converted item by item from <typeparamref name="T"/> using <paramref name="conversionFunction"/>
	/// </summary>
	/// <param name="query"></param>
	/// <param name="skip">Index of the first record to be retrieved</param>
	/// <param name="take">Max number of records to retrieve</param>
	/// <param name="conversionFunction">Function to remap from <typeparamref name="T"/> to <typeparamref name="TOut"/> result</param>
	/// <returns>a <see cref="PagedResult{TOut}" /> of <typeparamref name="TOut"/></returns>
	public static PagedResult<TOut> GetPagedConvertedFromSkipTake<T, TOut>(this IQueryable<T> query, int? skip, int? take, 
        Func<T, TOut> conversionFunction)
        where T : class where TOut : class
    {
        var skipValue = skip ?? 0;
        var takeValue = take ?? 20;

        var results = query.GetPagedFromSkipTake(skipValue, takeValue);
        return results.ConvertItems(conversionFunction);
    }

    /// <summary>
    /// Takes Skip and Take as the input for pagination which is what most frameworks do
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="query"></param>
    /// <param name="skip"></param>
    /// <param name="take"></param>
    /// <returns></returns>
    public static PagedResult<T> GetPagedFromSkipTake<T>(this IQueryable<T> query, int skip, int take) where T : class
    {
        // Turns a row offset into a 1-based page number by integer division, so an offset that is
        // not a multiple of take rounds down to the start of its page. For example, skip 25 with
        // take 10 gives page 3, which is rows 21 to 30. A take of 0 throws DivideByZeroException.
        return query.GetPaged(skip / take + 1, take);
    }

    /// <summary>
    /// A generic way to paginate results for the service model
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="query"></param>
    /// <param name="page"></param>
    /// <param name="pageSize"></param>
    /// <returns></returns>
    public static PagedResult<T> GetPaged<T>(this IQueryable<T> query,
        int page, int pageSize) where T : class
    {
        // page is 1-based. RowCount counts the whole query before any paging.
        var result = new PagedResult<T>
        {
            CurrentPage = page,
            PageSize = pageSize,
            RowCount = query.Count()
        };

        var pageCount = (double)result.RowCount / pageSize;
        // Rounds up, and gives 0 when there are no rows.
        result.PageCount = (int)Math.Ceiling(pageCount);

        // Page 1 skips 0 rows and page 3 of 10 skips 20.
        var skip = (page - 1) * pageSize;
        result.Results = query.Skip(skip).Take(pageSize).ToList();

        return result;
    }
}

/// <summary>
/// Results starts as an empty list rather than null.
/// </summary>
public class PagedResult<T> : PagedResultBase where T : class
{
    public IList<T> Results { get; set; }

    public PagedResult()
    {
        Results = new List<T>();
    }

    /// <summary>
    /// Paging metadata is copied unchanged. If the conversion drops or adds items, the counts no
    /// longer match Results.
    /// </summary>
    public PagedResult<TOut> ConvertItems<TOut>(Func<IEnumerable<T>, IEnumerable<TOut>> conversionFunction)
        where TOut : class
    {
        // ToList runs the conversion once, so the lazy sequence is not re-run each time Results is
        // enumerated.
        var newItems = conversionFunction(Results).ToList();

        return new PagedResult<TOut>
        {
            RowCount = RowCount,
            CurrentPage = CurrentPage,
            PageCount = PageCount,
            PageSize = PageSize,
            Results = newItems
        };
    }

    /// <summary>
    /// Paging metadata is copied unchanged, and the new Results has one item per source item.
    /// </summary>
    public PagedResult<TOut> ConvertItems<TOut>(Func<T, TOut> conversionFunction)
        where TOut : class
    {
        var newItems = Results.Select(conversionFunction).ToList();

        return new PagedResult<TOut>
        {
            RowCount = RowCount,
            CurrentPage = CurrentPage,
            PageCount = PageCount,
            PageSize = PageSize,
            Results = newItems
        };
    }
}

public abstract class PagedResultBase
{
    public int CurrentPage { get; set; }
    public int PageCount { get; set; }
    public int PageSize { get; set; }
    public int RowCount { get; set; }

    /// <summary>
    /// This is 1-based, so page 3 of 10 gives 21. It still reports 1 when RowCount is 0, while
    /// LastRowOnPage reports 0.
    /// </summary>
    public int FirstRowOnPage
    {
        get { return (CurrentPage - 1) * PageSize + 1; }
    }

    public int LastRowOnPage
    {
        // Min caps the last page: with 25 rows, page 3 of 10 gives 25, not 30.
        get { return Math.Min(CurrentPage * PageSize, RowCount); }
    }
}

/// <summary>
/// A generic service result object which is used when a service call could return success or fail
/// </summary>
public class Result<T> : Result
{
    public T? ReturnValue { get; set; }
}

/// <summary>
/// A generic service result object which is used when a service call could return success or fail
/// </summary>
public class Result
{
    /// <summary>
    /// Warnings is a list of warnings, e.g duplicate records
    /// </summary>
    public List<string> Warnings { get; } = new();

    /// <summary>
    /// Warnings which require the ServiceResult OverrideWarnings flag to be set in order for the service call to succeed
    /// </summary>
    public List<string> WarningsRequiringOverride { get; } = new();

    /// <summary>
    /// Errors are serious issues which prevent the service call succeeding
    /// </summary>
    public List<string> Errors { get; } = new();

    /// <summary>
    /// Information for the user. 
    /// </summary>
    public List<string> Information { get; } = new();

    /// <summary>
    /// Success is true if there are no errors and warnings do not require an override, or they require an override which has been set
    /// </summary>
    public bool Success
    {
        get
        {
            // Any error fails the result. WarningsRequiringOverride fail it unless
            // OverrideWarnings is set. Plain Warnings and Information never affect it.
            return
                       Errors.Count == 0 &&
                       (OverrideWarnings || WarningsRequiringOverride.Count == 0);
        }
    }

    /// <summary>
    /// Include the warnings, errors and info from another result in this one - to be used to aggregate errors from multiple operations
    /// </summary>
    /// <param name="toInclude"></param>

    public void IncludeResult(Result toInclude)
    {
        // A null result is ignored. OverrideWarnings is not copied from toInclude, so this
        // result's own flag decides Success.
        if (toInclude != null)
        {
            Errors.AddRange(toInclude.Errors);
            Warnings.AddRange(toInclude.Warnings);
            WarningsRequiringOverride.AddRange(toInclude.WarningsRequiringOverride);
            Information.AddRange(toInclude.Information);
        }
    }

    /// <summary>
    /// The caller sets this to let Success pass despite WarningsRequiringOverride.
    /// </summary>
    public bool OverrideWarnings { get; set; } = false;

    /// <summary>
    /// String containing the list of errors for formatted display
    /// </summary>
    public string FormatedErrorList => string.Join(". ", Errors);
}
