/*
 * A link from a parent record to an item in an external source, with a soft-delete flag, an
 * optional dependent link and audit stamps.
 */
namespace Governance.ServiceModel;

public class EntityRecordExternalLinkServiceModel
{
    public Guid EntityRecordExternalLinkId { get; set; }
    public Guid ParentRecordId { get; set; }
    public Guid Ext_EntityId { get; set; }
    public Guid ExternalSourceId { get; set; }
    public bool IsDeleted { get; set; }
    public Guid? DependentLinkId { get; set; }
    public DateTime? CreatedOn { get; set; }
    public Guid? CreatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
    public Guid? UpdatedBy { get; set; }
    /// <summary>
    /// When this is null, the linked-names dictionary lists the link as Cannot Retrieve Name.
    /// </summary>
    public string? ExternalEntityName { get; set; }
}
