/*
 * Pairs a role and a permission type with target and context merge strings; an outcome may hold
 * several of these.
 */
namespace Governance.ServiceModel.TCE;

public class SetPermissionEffectServiceModel
{
    public string TargetIdMerge { get; set; } = null!;

    public Guid RoleId { get; set; }

    public Guid PermissionTypeId { get; set; }

    public string ContextIdMerge { get; set; } = null!;

    public Guid SetPermissionEffectId { get; set; }
}
