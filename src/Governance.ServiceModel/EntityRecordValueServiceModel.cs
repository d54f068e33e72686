/*
 * One field's value within a record, naming its field and flagging whether it is the record's ID
 * or description field or is externally accessible, with audit stamps.
 */
namespace Governance.ServiceModel;

public class EntityRecordValueServiceModel
{
    public Guid EntityRecordValueId { get; set; }
    public Guid EntityRecordId { get; set; }
    public Guid FieldId { get; set; }
    public string? Value { get; set; }
    public string? TextValue { get; set; }
    public string FieldName { get; set; } = null!;
    public bool IsIdField { get; set; }
    public bool IsDescriptionField { get; set; }
    public bool IsExternallyAccessible { get; set; }
    public DateTime? CreatedOn { get; set; }
    public Guid? CreatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
    public Guid? UpdatedBy { get; set; }
}
