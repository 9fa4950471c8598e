/*
 * Immutable record for one follow-along level shown in a list.
 */
using System.Collections.Generic;
using Microsoft.UI.Xaml;

namespace DormeNex.Models;

public sealed record FollowAlongLevelItem(
    string Id,
    string Title,
    string Subtitle,
    string VideoPath,
    string PosePath,
    IReadOnlyList<string> Landmarks,
    bool IsCustom = false)
{
    /// <summary>
    /// XAML binds to this so the delete control appears only for custom levels.
    /// </summary>
    public Visibility DeleteVisibility => IsCustom ? Visibility.Visible : Visibility.Collapsed;
}
