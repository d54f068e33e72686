/*
 * Pairs an entity id with a Guid that identifies its type.
 */
namespace Governance.ServiceModel;

public class ExternalEntityServiceModel
{
    public Guid EntityType { get; set; }
    public Guid EntityId { get; set; }
}
