using Microsoft.UI.Xaml.Media;

namespace DormeNex.Views.Training;

/// <summary>
/// One card of the training hub.
/// </summary>
public sealed record TrainingFeatureViewModel(
    string Id,
    string Title,
    string Description,
    IReadOnlyList<string> Tags,
    ImageSource Icon,
    Type DestinationPage);
