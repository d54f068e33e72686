/*
 * Links a workflow to an entity and records which task made the link.
 */
namespace Governance.ServiceModel.Workflows;
public class WorkflowEntityLinkServiceModel
{
    public Guid WorkflowId { get; set; }
    public Guid EntityId { get; set; }
    public Guid EntityType { get; set; }
    public Guid WorkflowTaskLinkedDuringId { get; set; }
}
