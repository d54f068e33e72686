/*
 * The assignment rule for a task template: a rule type, plus an optional queue id and the queue's
 * details.
 */
namespace Governance.ServiceModel.Workflows;

public class WorkflowTaskAssignToRuleServiceModel
{
    public Guid WorkflowTaskAssignToRuleId { get; set; }

    public Guid WorkflowTaskAssignToRuleTypeId { get; set; }

    public Guid? WorkflowTaskAssignToQueueId { get; set; }

    public WorkflowQueueServiceModel? WorkflowQueueServiceModel { get; set; }
}
