/*
 * Defines one task in a workflow template: its title, instructions, progress text, display order,
 * assignment rule and constraints, an optional deadline in days and the outcomes that can close
 * it.
 */
namespace Governance.ServiceModel.Workflows;

public class WorkflowTaskTemplateServiceModel
{
    public Guid WorkflowTaskTemplateId { get; set; }

    public string WorkflowTaskTitle { get; set; } = null!;

    public Guid WorkflowTaskAssignmentRuleId { get; set; }

    public string WorkflowTaskInstructions { get; set; } = null!;

    public Guid? AssociatedEntityType { get; set; }

    public int DisplayOrder { get; set; }

    /// <summary>
    /// Null leaves the day count unset; the flag below marks whether weekends are excluded from
    /// that count.
    /// </summary>
    public int? DaysToComplete { get; set; }

    public bool DaysToCompleteExcludeWeekends { get; set; }

    public Guid? MustAssociateWithEntity { get; set; }

    public Guid? IdForAssociatedFormType { get; set; }

    public Guid? MustAssignToUserId { get; set; }

    public Guid? AssignedUserMustHaveRoleId { get; set; }

    public string WorkflowProgressText { get; set; } = null!;

    public bool SetAssignedUserAutomaticallyForTask { get; set; }

    public ICollection<WorkflowTaskOutcomeServiceModel> WorkflowTaskOutcomes { get; set; } = null!;

    public WorkflowTaskAssignToRuleServiceModel WorkflowTaskAssignToRule { get; set; } = null!;
}
