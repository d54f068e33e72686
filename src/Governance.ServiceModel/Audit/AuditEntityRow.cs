using Governance.Utilities.Constants.Audit;
using System.Collections.Generic;

namespace Governance.ServiceModel.Audit;

/// <summary>
/// One audited change to an entity, keyed by AuditRowId; the per-field detail lives in Values.
/// </summary>
public class AuditEntityRow
{
    public Guid AuditRowId { get; set; }

    public DateTime AuditDate { get; set; }

    public Guid EntityId { get; set; }

    public AuditEntityType Type { get; set; }

    /// <summary>
    /// CreatedBy and UpdatedBy are held as text here, unlike the Guid user ids on the other service
    /// models.
    /// </summary>
    public string? CreatedBy { get; set; }

    public string? UpdatedBy { get; set; }

    public DateTime? CreatedOn { get; set; }

    public DateTime? UpdatedOn { get; set; }

    public bool IsDeleted { get; set; }

    /// <summary>
    /// This is declared non-null but has no initialiser, so whoever builds the row must assign the
    /// list before anything reads it.
    /// </summary>
    public List<AuditEntityRowItem> Values { get; set; } = null!;

    /// <summary>
    /// Message to send for a custom UI change, e.g Item updated instead of displaying all the record
    /// data that was updated
    /// Use message template "Replaced with [Value]" 
    /// </summary>
    public string? CustomUiChangedMessage { get; set; } = null;

    /// <summary>
    /// Message to send for a custom UI change, e.g Item created instead of displaying all the record
    /// data that was updated
    /// Use message template "Completed [Value]"
    /// </summary>
    public string? CustomUiCreatedMessage { get; set; } = null;
}
