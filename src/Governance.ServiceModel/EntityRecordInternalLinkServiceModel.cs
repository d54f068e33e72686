/*
 * A link between a parent record and another record, with soft delete and audit stamps.
 */
namespace Governance.ServiceModel;

public class EntityRecordInternalLinkServiceModel
{
    public Guid EntityRecordInternalLinkId { get; set; }
    public Guid ParentRecordId { get; set; }
    public Guid LinkedRecordId { get; set; }
    public bool IsDeleted { get; set; }
    public DateTime? CreatedOn { get; set; }
    public Guid? CreatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
    public Guid? UpdatedBy { get; set; }
    public string? LinkedRecordName { get; set; }
    /// <summary>
    /// Groups this link in the linked-names dictionary; a null name there shows as Unknown.
    /// </summary>
    public Guid LinkedRecordEntityTypeId { get; set; }
}
