/*
 * Tests the query helpers on in-memory Workflow rows whose names differ from
 * WorkflowServiceModel's. Filters are written either in names mapped through a replacement
 * dictionary or in service-model names, which are resolved through the AutoMapper map when a page
 * is projected. Page numbers follow skip / take + 1, and page counts round up.
 */
using AutoMapper;
using Governance.ServiceModel.Workflows;

namespace Governance.ServiceModel.Tests;

public class QueryableExtensionsTests
{
    /// <summary>
    /// The caller's own entity, with names other than the service model's
    /// </summary>
    private class Workflow
    {
        public Guid Id { get; set; }
        public string Name { get; set; } = null!;
        public int State { get; set; }
    }

    /// <summary>
    /// Maps Id, Name and State to WorkflowId, WorkflowTitle and Status, so projected queries use
    /// the service-model names.
    /// </summary>
    private static readonly IConfigurationProvider MapperConfig = new MapperConfiguration(cfg =>
        cfg.CreateMap<Workflow, WorkflowServiceModel>()
            .ForMember(m => m.WorkflowId, o => o.MapFrom(w => w.Id))
            .ForMember(m => m.WorkflowTitle, o => o.MapFrom(w => w.Name))
            .ForMember(m => m.Status, o => o.MapFrom(w => w.State)));

    /// <summary>
    /// Workflow 01 to Workflow <paramref name="count"/>, the odd ones with State 1
    /// </summary>
    private static IQueryable<Workflow> Workflows(int count) => Enumerable.Range(1, count)
        .Select(i => new Workflow { Id = Guid.NewGuid(), Name = $"Workflow {i:00}", State = i % 2 })
        .AsQueryable();

    private static string[] Names(IEnumerable<Workflow> workflows) => workflows.Select(w => w.Name).ToArray();

    private static string[] Titles(IEnumerable<WorkflowServiceModel> workflows) => workflows.Select(w => w.WorkflowTitle).ToArray();

    [Fact]
    public void WithDynamicFilters_filters_on_names_given_through_replacements()
    {
        var replacements = new Dictionary<string, string> { ["Title"] = "Name", ["Open"] = "State" };

        // The filter becomes Name == "Workflow 03" || State == 0, and State is i % 2, so the even
        // rows 02 and 04 join 03, in source order.
        var filtered = Workflows(5).WithDynamicFilters("Title == \"Workflow 03\" || Open == 0", replacements);

        Assert.Equal(new[] { "Workflow 02", "Workflow 03", "Workflow 04" }, Names(filtered));
    }

    [Fact]
    public void WithDynamicFilters_replaces_whole_names_outside_quotes_once()
    {
        var tasks = new[]
        {
            new WorkflowTaskServiceModel { Title = "Title", WorkflowTitle = "Review" },
            new WorkflowTaskServiceModel { Title = "Review", WorkflowTitle = "Title" },
        }.AsQueryable();
        var replacements = new Dictionary<string, string> { ["Task"] = "Title", ["Title"] = "WorkflowTitle" };

        // Task becomes Title, and that Title is not replaced again; the quoted "Title" stays
        Assert.Same(tasks.First(), Assert.Single(tasks.WithDynamicFilters("Task == \"Title\"", replacements)));
        // the key Title is only a part of WorkflowTitle, which stays
        Assert.Same(tasks.Last(), Assert.Single(tasks.WithDynamicFilters("WorkflowTitle == \"Title\"", replacements)));
        // the members of a replaced name are kept
        Assert.Same(tasks.Last(), Assert.Single(tasks.WithDynamicFilters("Title.StartsWith(\"Ti\")", replacements)));
        // A blank filter and a null filter both give back the same query object, not a copy.
        Assert.Same(tasks, tasks.WithDynamicFilters(" ", replacements));
        Assert.Same(tasks, tasks.WithDynamicFilters(null, replacements));
    }

    [Fact]
    public void WithDynamicOrderBy_orders_by_two_keys_and_leaves_a_blank_order_alone()
    {
        var workflows = Workflows(4);

        // Ordered first by State, so the two State 0 rows (04, 02) come first, then by Name
        // descending within each State.
        Assert.Equal(new[] { "Workflow 04", "Workflow 02", "Workflow 03", "Workflow 01" },
            Names(workflows.WithDynamicOrderBy("State, Name desc")));
        Assert.Same(workflows, workflows.WithDynamicOrderBy(" "));
    }

    [Fact]
    public void GetProjectedPage_filters_and_orders_on_the_service_model()
    {
        // Status == 1 keeps the 13 odd rows, sorted 25, 23 and so on. Skip 5, take 5 gives page 2
        // (5 / 5 + 1) of 3, since 13 / 5 rounds up to 3.
        var page = Workflows(25).GetProjectedPage<Workflow, WorkflowServiceModel>(
            "Status == 1", "WorkflowTitle desc", 5, 5, MapperConfig);

        Assert.Equal(new[] { "Workflow 15", "Workflow 13", "Workflow 11", "Workflow 09", "Workflow 07" }, Titles(page.Results));
        Assert.Equal((13, 3, 5, 2), (page.RowCount, page.PageCount, page.PageSize, page.CurrentPage));

        // Null skip and take give a page size of 10 and page 1, and no filter or order is applied.
        var firstPage = Workflows(25).GetProjectedPage<Workflow, WorkflowServiceModel>(null, null, null, null, MapperConfig);

        Assert.Equal(Names(Workflows(10)), Titles(firstPage.Results));
        Assert.Equal((25, 3, 10, 1), (firstPage.RowCount, firstPage.PageCount, firstPage.PageSize, firstPage.CurrentPage));
    }

    [Fact]
    public void GetProjectedPage_projects_the_page()
    {
        // The overload with no filter or order takes rows 5 and 6. Their Status is 5 % 2 = 1 and 6
        // % 2 = 0, and 7 rows in pages of 2 make 4 pages.
        var page = Workflows(7).GetProjectedPage<Workflow, WorkflowServiceModel>(4, 2, MapperConfig);

        Assert.Equal(new[] { "Workflow 05", "Workflow 06" }, Titles(page.Results));
        Assert.Equal(new[] { 1, 0 }, page.Results.Select(w => w.Status));
        Assert.Equal((7, 4, 2, 3), (page.RowCount, page.PageCount, page.PageSize, page.CurrentPage));
    }

    [Fact]
    public void GetPagedFromSkipTake_gives_a_last_partly_filled_page()
    {
        // Skip 6, take 3 gives page 3 of 3, and that page holds only row 7, so its first and last
        // row are both 7.
        var page = Workflows(7).GetPagedFromSkipTake(6, 3);

        Assert.Equal(new[] { "Workflow 07" }, Names(page.Results));
        Assert.Equal((7, 3, 3, 3), (page.RowCount, page.PageCount, page.PageSize, page.CurrentPage));
        Assert.Equal((7, 7), (page.FirstRowOnPage, page.LastRowOnPage));
    }

    [Fact]
    public void GetPagedConvertedFromSkipTake_converts_items_or_the_list()
    {
        // Here null skip and take give a page size of 20, not the 10 that GetProjectedPage uses.
        var byItem = Workflows(25).GetPagedConvertedFromSkipTake(null, null,
            (Workflow w) => new WorkflowServiceModel { WorkflowTitle = w.Name });

        Assert.Equal(Names(Workflows(20)), Titles(byItem.Results));
        Assert.Equal((25, 2, 20, 1), (byItem.RowCount, byItem.PageCount, byItem.PageSize, byItem.CurrentPage));

        // The list converter only receives the five rows left after skip 20, so reversing them
        // gives 25 down to 21.
        var byList = Workflows(25).GetPagedConvertedFromSkipTake(20, 10,
            (IEnumerable<Workflow> ws) => ws.Select(w => new WorkflowServiceModel { WorkflowTitle = w.Name }).Reverse());

        Assert.Equal(new[] { "Workflow 25", "Workflow 24", "Workflow 23", "Workflow 22", "Workflow 21" }, Titles(byList.Results));
        Assert.Equal((25, 3, 10, 3), (byList.RowCount, byList.PageCount, byList.PageSize, byList.CurrentPage));
    }
}
