/*
 * One choice that completes a task made from a template, with its title, display order, optional
 * next task template and email flag, and the effects it carries: creating a centre or a site and
 * setting permissions.
 */
using Governance.ServiceModel.TCE;

namespace Governance.ServiceModel.Workflows;

public class WorkflowTaskOutcomeServiceModel
{
    public Guid WorkflowTaskOutcomeId { get; set; }

    public Guid WorkflowTaskTemplateId { get; set; }

    public string OutcomeTitle { get; set; } = null!;

    public Guid? ResultingTaskTemplateId { get; set; }

    public int DisplayOrder { get; set; }

    public bool SendEmailOnSelection { get; set; }

    public CreateCentreEffectServiceModel? CreateCentreEffectServiceModel { get; set; }

    public IEnumerable<SetPermissionEffectServiceModel>? SetPermissionEffectServiceModels { get; set; }

    public CreateSiteEffectServiceModel CreateSiteEffectServiceModel { get; set; } = null!;
}
