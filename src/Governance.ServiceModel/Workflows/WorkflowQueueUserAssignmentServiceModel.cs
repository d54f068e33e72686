/*
 * One user's assignment to a queue, with the time it last changed.
 */
namespace Governance.ServiceModel.Workflows;

public class WorkflowQueueUserAssignmentServiceModel
{
    public Guid WorkflowQueueUserAssignmentId { get; set; }
    public Guid UserId { get; set; }
    public DateTime LastModifiedDate { get; set; }
}
