/*
 * Immutable description of a camera device: identifier, display name, external flag.
 */
namespace DormeNex.MediaPipe.Models;

public record CameraDeviceInfo(string DeviceId, string DisplayName, bool IsExternal);
