namespace Governance.Utilities.Constants.Audit;

/// <summary>
/// The type of entity that an audit row is about
/// </summary>
public enum AuditEntityType
{
}
