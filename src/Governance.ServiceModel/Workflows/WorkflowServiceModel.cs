/*
 * Describes one workflow instance made from a template: its title and extra title text, code,
 * integer status, deletion flag, created and modified times, initiating user or contact, owner
 * name, termination reason and tasks.
 */
namespace Governance.ServiceModel.Workflows;

public class WorkflowServiceModel
{
    public Guid WorkflowId { get; set; }

    public string WorkflowTitle { get; set; } = null!;

    public string? AdditionalTitleText { get; set; }

    public int Status { get; set; }

    public Guid WorkflowTemplateId { get; set; }

    public bool Deleted { get; set; }

    public string? ModifiedUser { get; set; }

    public DateTime Created { get; set; }

    public DateTime Modified { get; set; }

    public Guid InitialiserUser { get; set; }
    /// <summary>
    /// ID of the contact for the proxy initiated or anonymous contact
    /// </summary>
    public string InitialiserContactId { get; set; } = null!;

    public string? WorkflowOwnerUserName { get; set; }

    public string WorkflowCode { get; set; } = null!;

    public string? TerminationReason { get; set; }

    /// <summary>
    /// This may be null, so check it before enumerating the tasks.
    /// </summary>
    public IEnumerable<WorkflowTaskServiceModel>? WorkflowTasks { get; set; }
}
