/*
 * Holds file bytes under an id, together with their creation time.
 */
namespace Governance.ServiceModel;

public class TempFileServiceModel
{
    public Guid Id { get; set; }
    public byte[] Content { get; set; } = null!;
    public DateTime CreatedOn { get; set; }
}
