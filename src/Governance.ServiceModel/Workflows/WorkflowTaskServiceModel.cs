/*
 * One task within a workflow, made from a task template: its title, status, assignment and
 * completion details, chosen outcome, due date and optional form, along with its workflow's title,
 * status and termination reason.
 */
namespace Governance.ServiceModel.Workflows;

public class WorkflowTaskServiceModel
{
    public Guid WorkflowTaskId { get; set; }

    public Guid WorkflowId { get; set; }

    public string Title { get; set; } = null!;

    public DateTime? DateAssignedToUser { get; set; }

    public DateTime? TaskComplete { get; set; }

    public int Status { get; set; }

    public Guid WorkflowTaskTemplateId { get; set; }

    public bool Deleted { get; set; }

    public string? ModifiedUser { get; set; }

    public DateTime Created { get; set; }

    public DateTime Modified { get; set; }

    public string? AssignedToUserName { get; set; }

    public string? CompletedByUserName { get; set; }

    /// <summary>
    /// The id of the outcome chosen to complete the task; it stays null while no outcome is set.
    /// </summary>
    public Guid? CompletedTaskOutcomeId { get; set; }

    public DateTime? TaskDueDate { get; set; }

    public Guid? WorkflowFormId { get; set; }

    public string? WorkflowFormName { get; set; }

    public string WorkflowTerminationReason { get; set; } = null!;

    public int WorkflowStatus { get; set; }

    public string WorkflowTitle { get; set; } = null!;

    /// <summary>
    /// The full template, which carries its outcomes and its assignment rule.
    /// </summary>
    public WorkflowTaskTemplateServiceModel TaskTemplate { get; set; } = null!;
}
