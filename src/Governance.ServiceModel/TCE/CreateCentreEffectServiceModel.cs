/*
 * Attached to a workflow task outcome, this class holds one optional string for each centre
 * detail: name, three street lines, city, county, country, post code, contact title and names,
 * email, telephone, website and fax.
 */
namespace Governance.ServiceModel.TCE;

public class CreateCentreEffectServiceModel
{
    public string? CentreNameField { get; set; }

    public string? Street1Field { get; set; }

    public string? Street2Field { get; set; }

    public string? Street3Field { get; set; }

    public string? CityField { get; set; }

    public string? CountyField { get; set; }

    public string? CountryField { get; set; }

    public string? PostCodeField { get; set; }

    public string? TitleNameField { get; set; }

    public string? FirstNameField { get; set; }

    public string? MiddleNameField { get; set; }

    public string? LastNameField { get; set; }

    public string? EmailField { get; set; }

    public string? TelephoneNumberField { get; set; }

    public string? WebsiteField { get; set; }

    public string? FaxField { get; set; }
}
