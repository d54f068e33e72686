namespace Governance.ServiceModel.Field;

/// <summary>
/// A document to be set as the default for a field
/// </summary>
public class FieldDefaultDocumentServiceModel
{
    /// <summary>
    /// Pairs one field with one document by their ids.
    /// </summary>
    public Guid FieldDefaultDocumentId { get; set; }
    public Guid FieldId { get; set; }
    public Guid DocumentId { get; set; }
}
