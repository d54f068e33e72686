using System.Collections.Generic;

namespace Governance.ServiceModel;

/// <summary>
/// A sent email MR - though most of these properties are currently RO
/// </summary>
public class SentEmailServiceModel
{

    /// <summary>
    /// Mail ID
    /// </summary>
    public Guid SentEmailId { get; set; }

    /// <summary>
    /// Sent at
    /// </summary>
    public DateTime SentAt { get; set; }

    /// <summary>
    /// Email address sent to - either raw email address or merge fields like {{email}}
    /// </summary>
    public string SentTo { get; set; } = null!;

    /// <summary>
    /// Template sent
    /// </summary>
    public string Template { get; set; } = null!;

    /// <summary>
    /// Email subject
    /// </summary>
    public string Subject { get; set; } = null!;

    /// <summary>
    /// Did it send
    /// </summary>
    public bool Success { get; set; }

    /// <summary>
    /// Error with sending email
    /// </summary>
    public string? ErrorString { get; set; }

    /// <summary>
    /// Additional information like attachments sent
    /// </summary>
    public Dictionary<string, string>? AdditionalInformation { get; set; }
}
