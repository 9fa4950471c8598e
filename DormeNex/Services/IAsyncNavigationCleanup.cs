namespace DormeNex.Services;

/// <summary>
/// A page that must release the camera or finish saving before the frame leaves it.
/// </summary>
public interface IAsyncNavigationCleanup
{
    Task PrepareToNavigateFromAsync();
}
