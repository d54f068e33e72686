/*
 * A named work queue with an optional email address and the ids of its assigned users.
 */
namespace Governance.ServiceModel.Workflows;

public class WorkflowQueueServiceModel
{
    public Guid WorkflowQueueId { get; set; }

    public string QueueName { get; set; } = null!;

    public string? QueueEmail { get; set; }

    public ICollection<Guid>? UserIds { get; set; }
}
