/*
 * Holds one record with its field values and links, and turns the links into one map of display
 * names, keying internal links by linked entity type and external links by source id.
 */
using System.Collections.Generic;

namespace Governance.ServiceModel;

public class EntityRecordServiceModel
{
    public Guid RecordId { get; set; }
    public string EntityName { get; set; } = null!;
    public Guid EntityId { get; set; }
    public bool IsDeleted { get; set; }
    public DateTime? CreatedOn { get; set; }
    public Guid? CreatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
    public Guid? UpdatedBy { get; set; }
    public IEnumerable<EntityRecordValueServiceModel>? EntityRecordValues { get; set; }
    public IEnumerable<EntityRecordInternalLinkServiceModel>? InternalLinks { get; set; }
    public IEnumerable<EntityRecordExternalLinkServiceModel>? ExternalLinks { get; set; }
    /// <summary>
    /// Both link collections must be non-null, because a null one makes its loop throw.
    /// </summary>
    public Dictionary<Guid, List<string>> GetLinkedRecordsNameDictionary()
    {
        var res = new Dictionary<Guid, List<string>>();

        foreach (var link in InternalLinks!)
        {
            var key = link.LinkedRecordEntityTypeId;

            // The first name for a key starts that key's list and later names append to it, so two
            // links of one type give a two-name list.
            if (!res.ContainsKey(key)) { res[key] = new() { link.LinkedRecordName ?? "Unknown" }; }
            else { res[key].Add(link.LinkedRecordName ?? "Unknown"); }
        }

        foreach (var link in ExternalLinks!)
        {
            var key = link.ExternalSourceId;

            if (!res.ContainsKey(key)) { res[key] = new() { link.ExternalEntityName ?? "Cannot Retrieve Name" }; }
            else { res[key].Add(link.ExternalEntityName ?? "Cannot Retrieve Name"); }
        }

        return res;
    }
}
