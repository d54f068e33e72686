/*
 * Defines one field of an entity: its data type, name, order, label style, list display, help
 * text, mandatory flag, field group, dashboard setting and audit stamps.
 */
namespace Governance.ServiceModel.Field;

public class FieldServiceModel
{
    public Guid FieldId { get; set; }
    public Guid DataTypeId { get; set; }
    public Guid EntityId { get; set; }
    public string FieldName { get; set; } = null!;
    public int Order { get; set; }
    public bool IsLabelBold { get; set; }
    public bool ShowInList { get; set; }
    public string? HelpText { get; set; }
    public bool Mandatory { get; set; }
    public bool AllowAoOverride { get; set; }
    public Guid FieldGroupId { get; set; }
    /// <summary>
    /// Nullable, so an unset value is kept apart from false.
    /// </summary>
    public bool? ShowOnDashboard { get; set; }
    public DateTime? CreatedOn { get; set; }
    public Guid? CreatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
    public Guid? UpdatedBy { get; set; }
}
