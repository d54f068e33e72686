using System.Text.RegularExpressions;

namespace Governance.Utilities.Extensions;

public static class WhereFilterExtensions
{
    /// <summary>
    /// A quoted value, or a name with its dotted members
    /// </summary>
    private static readonly Regex QuotedValueOrName = new(@"""(?:[^""\\]|\\.)*""|'(?:[^'\\]|\\.)*'|\w+(?:\.\w+)*");

    /// <summary>
    /// Converts the names in dynamic where filters to the names on the query's own type, in one pass
    /// </summary>
    /// <param name="whereFilters">dynamic where filters, as the caller writes them</param>
    /// <param name="replacements">name as the caller writes it in the filter => name (or dotted path) on the query's type</param>
    /// <returns>the converted filters, or <paramref name="whereFilters"/> when it is blank</returns>
    public static string ConvertWhereFilters(this string whereFilters, Dictionary<string, string> replacements)
    {
        // A null or blank filter comes back as it is, and replacements are not read.
        if (string.IsNullOrWhiteSpace(whereFilters))
        {
            return whereFilters;
        }

        // Quoted literals are matched first and returned unchanged. Each match is replaced only
        // once, so a replacement is not replaced again, and a key that is only part of a longer
        // name does not match.
        return QuotedValueOrName.Replace(whereFilters, match =>
        {
            if (match.Value[0] is '"' or '\'')
            {
                return match.Value;
            }

            var parts = match.Value.Split('.');

            // the longest leading part of a dotted name that is a key is replaced, its members are kept
            for (var count = parts.Length; count > 0; count--)
            {
                // For "Title.StartsWith" with the key Title, "Title.StartsWith" is tried first and
                // then "Title", which gives "WorkflowTitle.StartsWith".
                if (replacements.TryGetValue(string.Join('.', parts, 0, count), out var replacement))
                {
                    return string.Join('.', parts[count..].Prepend(replacement));
                }
            }

            return match.Value;
        });
    }
}
