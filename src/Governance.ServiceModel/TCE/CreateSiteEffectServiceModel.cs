/*
 * Attached to a task outcome like the centre effect, this class holds optional strings for a
 * site's name, address, contact details and centre id.
 */
namespace Governance.ServiceModel.TCE;

public class CreateSiteEffectServiceModel
{
    public string? SiteNameField { get; set; }

    public string? Street1Field { get; set; }

    public string? CityField { get; set; }

    public string? CountyField { get; set; }

    public string? CountryField { get; set; }

    public string? PostCodeField { get; set; }

    public string? EmailField { get; set; }

    public string? WebsiteField { get; set; }

    public string? FaxField { get; set; }

    public string? CentreIdField { get; set; }
}
