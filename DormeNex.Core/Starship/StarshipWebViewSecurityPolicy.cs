/*
 * Fixed values for serving the Starship page from a local folder under a virtual HTTPS host, plus
 * two checks: navigation allowed only under that origin, and messages accepted only from the page
 * URI or the bare origin.
 */
namespace DormeNex.Core.Starship;

/// <summary>
/// The only navigation origin Starship permits: anything outside the virtual
/// origin is rejected by <see cref="IsAllowedNavigation"/>.
/// </summary>
public static class StarshipWebViewSecurityPolicy
{
    public const string VirtualHostName = "dormenex-starship.local";
    public const string PagePath = "Starship/starship.html";
    public const string VirtualOrigin = "https://" + VirtualHostName + "/";
    public static Uri PageUri => new(VirtualOrigin + PagePath);

    public const string MappingFolderName = "Resources/GameWeb";

    public const string HostAccessKind = "DenyCors";

    /// <summary>
    /// A case-insensitive prefix test; the trailing slash in the origin keeps a longer host name
    /// starting with the same text from matching.
    /// </summary>
    public static bool IsAllowedNavigation(string uri) =>
        uri.StartsWith(VirtualOrigin, StringComparison.OrdinalIgnoreCase);

    public static bool IsTrustedMessageSource(string source) =>
        string.Equals(source, PageUri.AbsoluteUri, StringComparison.OrdinalIgnoreCase)
        || string.Equals(source, VirtualOrigin, StringComparison.OrdinalIgnoreCase);
}
