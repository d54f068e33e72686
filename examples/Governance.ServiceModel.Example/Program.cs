/*
 * Runs the service-model helpers on four in-memory Workflow rows and prints each result. Filters
 * and orders are written either in the caller's words, pointed at entity names through a
 * replacement dictionary, or in service-model names for projected pages. It then merges Result
 * objects and groups a record's links by linked type.
 */
using AutoMapper;
using Governance.ServiceModel;
using Governance.ServiceModel.Workflows;

// The caller's own entities and its AutoMapper configuration to the service models
var workflows = new[]
{
    new Workflow(Guid.NewGuid(), "Centre approval", 1),
    new Workflow(Guid.NewGuid(), "Site visit", 2),
    new Workflow(Guid.NewGuid(), "Annual review", 1),
    new Workflow(Guid.NewGuid(), "Complaint", 3),
}.AsQueryable();

// The service model's names differ from the entity's, so filters on WorkflowTitle or Status need
// this map to reach Name and State.
var mapperConfig = new MapperConfiguration(cfg =>
    cfg.CreateMap<Workflow, WorkflowServiceModel>()
        .ForMember(m => m.WorkflowId, o => o.MapFrom(w => w.Id))
        .ForMember(m => m.WorkflowTitle, o => o.MapFrom(w => w.Name))
        .ForMember(m => m.Status, o => o.MapFrom(w => w.State)));

var replacements = new Dictionary<string, string> { ["Title"] = "Name", ["Status"] = "State" };
// Title and Status become Name and State, and the quoted "Site visit" stays text, so the State 1
// rows pass and print as Annual review, Centre approval.
var open = workflows.WithDynamicFilters("Status == 1 && Title != \"Site visit\"", replacements).WithDynamicOrderBy("Name");
Console.WriteLine($"Filtered and ordered: {string.Join(", ", open.Select(w => w.Name))}");

// Status < 3 drops Complaint, leaving 3 rows in 2 pages, and skip 0, take 2 gives page 1: Site
// visit, Centre approval.
var page = workflows.GetProjectedPage<Workflow, WorkflowServiceModel>("Status < 3", "WorkflowTitle desc", 0, 2, mapperConfig);
Console.WriteLine($"Projected page {page.CurrentPage} of {page.PageCount} ({page.RowCount} rows): " +
    string.Join(", ", page.Results.Select(w => w.WorkflowTitle)));

// With no order, skip 2, take 2 takes the third and fourth rows, which is page 2, rows 3-4.
var converted = workflows.GetPagedConvertedFromSkipTake(2, 2, (Workflow w) => new WorkflowServiceModel { WorkflowTitle = w.Name.ToUpper() });
Console.WriteLine($"Converted page {converted.CurrentPage}, rows {converted.FirstRowOnPage}-{converted.LastRowOnPage}: " +
    string.Join(", ", converted.Results.Select(w => w.WorkflowTitle)));

var saved = new Result();
saved.Information.Add("Workflow saved");
var failed = new Result();
failed.Errors.Add("Title is required");
failed.Errors.Add("Status is unknown");
var result = new Result();
result.IncludeResult(saved);
result.IncludeResult(failed);
// The errors from failed make the merged result fail.
Console.WriteLine($"Result: Success {result.Success}, errors \"{result.FormatedErrorList}\", information \"{string.Join(", ", result.Information)}\"");

Guid centres = Guid.NewGuid(), crm = Guid.NewGuid();
var record = new EntityRecordServiceModel
{
    EntityName = "Centre",
    InternalLinks = new[]
    {
        new EntityRecordInternalLinkServiceModel { LinkedRecordEntityTypeId = centres, LinkedRecordName = "North Centre" },
        new EntityRecordInternalLinkServiceModel { LinkedRecordEntityTypeId = centres },
    },
    ExternalLinks = new[] { new EntityRecordExternalLinkServiceModel { ExternalSourceId = crm } },
};
// Unnamed links are listed as Unknown for internal links and Cannot Retrieve Name for external
// ones.
foreach (var (type, names) in record.GetLinkedRecordsNameDictionary())
{
    Console.WriteLine($"Linked {(type == centres ? "centres" : "CRM contacts")}: {string.Join(", ", names)}");
}

/// <summary>
/// The caller's own workflow entity
/// </summary>
record Workflow(Guid Id, string Name, int State);
