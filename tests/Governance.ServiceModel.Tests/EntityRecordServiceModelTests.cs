/*
 * Checks that a record's internal links are grouped by linked entity type and its external links
 * by source, each group keeping its links' names in order.
 */
namespace Governance.ServiceModel.Tests;

public class EntityRecordServiceModelTests
{
    [Fact]
    public void GetLinkedRecordsNameDictionary_groups_internal_and_external_links()
    {
        Guid centres = Guid.NewGuid(), sites = Guid.NewGuid(), crm = Guid.NewGuid();
        var record = new EntityRecordServiceModel
        {
            InternalLinks = new[]
            {
                new EntityRecordInternalLinkServiceModel { LinkedRecordEntityTypeId = centres, LinkedRecordName = "North Centre" },
                new EntityRecordInternalLinkServiceModel { LinkedRecordEntityTypeId = sites, LinkedRecordName = "Main Site" },
                new EntityRecordInternalLinkServiceModel { LinkedRecordEntityTypeId = centres },
            },
            ExternalLinks = new[]
            {
                new EntityRecordExternalLinkServiceModel { ExternalSourceId = crm, ExternalEntityName = "Contact A" },
                new EntityRecordExternalLinkServiceModel { ExternalSourceId = crm },
            },
        };

        var names = record.GetLinkedRecordsNameDictionary();

        // There are three groups: two types from the internal links and one source from the
        // external links.
        Assert.Equal(3, names.Count);
        // An internal link with no name is listed as Unknown, and an external one as Cannot
        // Retrieve Name.
        Assert.Equal(new[] { "North Centre", "Unknown" }, names[centres]);
        Assert.Equal(new[] { "Main Site" }, names[sites]);
        Assert.Equal(new[] { "Contact A", "Cannot Retrieve Name" }, names[crm]);
    }
}
