/*
 * One named audit value with its prior value and a modified flag.
 */
namespace Governance.ServiceModel.Audit;

public class AuditEntityRowItem
{
    public string Name { get; set; } = null!;

    public string? Value { get; set; }

    public string? PreviousValue { get; set; }

    public bool Modified { get; set; }
}
