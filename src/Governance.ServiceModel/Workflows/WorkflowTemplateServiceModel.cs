/*
 * Defines a versioned workflow template: its title, code, version number with active and published
 * flags, an optional entity it starts from, whether it must start from a form, the roles that may
 * start it and its task templates.
 */
namespace Governance.ServiceModel.Workflows;

public class WorkflowTemplateServiceModel
{
    public Guid WorkflowTemplateId { get; set; }

    public string WorkflowTemplateTitle { get; set; } = null!;

    public string TemplateCode { get; set; } = null!;

    public int Version { get; set; }

    public bool ActiveVersion { get; set; }

    public bool Published { get; set; }

    public string? AdditionalTitleTextPrompt { get; set; }

    public Guid? StartFromEntityId { get; set; }

    public string? StartFromEntityName { get; set; }

    public bool MustStartFromForm { get; set; }

    public bool StartFromEntityIsAnonymousCapable { get; set; }

    public ICollection<Guid> RolesThatCanStartWorkflow { get; set; } = null!;

    public ICollection<WorkflowTaskTemplateServiceModel> WorkflowTaskTemplates { get; set; } = null!;
}
