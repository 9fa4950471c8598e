/*
 * Builds and publishes the protobuf file descriptor for the audio decoder option messages. The
 * static constructor turns embedded base64 text into descriptor bytes. It then links them to the
 * calculator descriptor they depend on and to CLR type info for two message classes and one
 * extension on AudioDecoderOptions. The Descriptor property only hands back the cached result.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mediapipe.Net.Framework.Protobuf {

public static class AudioDecoderReflection {

  #region Descriptor
  /// <summary>
  /// Assigned only by the static constructor, which the runtime runs before Descriptor is first
  /// read, so callers see it filled in unless construction throws.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  #endregion

  #region Designer generated code

  static AudioDecoderReflection() {
    // The chunks are joined into one base64 string before decoding, and FromBase64String throws
    // FormatException if that text is malformed.
    byte[] descriptorData = global::System.Convert.FromBase64String(
      string.Concat(
        "CiJtZWRpYXBpcGUvdXRpbC9hdWRpb19kZWNvZGVyLnByb3RvEgltZWRpYXBp",
        "cGUaJG1lZGlhcGlwZS9mcmFtZXdvcmsvY2FsY3VsYXRvci5wcm90byLBAQoS",
        "QXVkaW9TdHJlYW1PcHRpb25zEhcKDHN0cmVhbV9pbmRleBgBIAEoAzoBMBIc",
        "Cg1hbGxvd19taXNzaW5nGAIgASgIOgVmYWxzZRIlChZpZ25vcmVfZGVjb2Rl",
        "X2ZhaWx1cmVzGAMgASgIOgVmYWxzZRIrChxvdXRwdXRfcmVncmVzc2luZ190",
        "aW1lc3RhbXBzGAQgASgIOgVmYWxzZRIgChhjb3JyZWN0X3B0c19mb3Jfcm9s",
        "bG92ZXIYBSABKAgivgEKE0F1ZGlvRGVjb2Rlck9wdGlvbnMSMwoMYXVkaW9f",
        "c3RyZWFtGAEgAygLMh0ubWVkaWFwaXBlLkF1ZGlvU3RyZWFtT3B0aW9ucxIS",
        "CgpzdGFydF90aW1lGAIgASgBEhAKCGVuZF90aW1lGAMgASgBMkwKA2V4dBIc",
        "Lm1lZGlhcGlwZS5DYWxjdWxhdG9yT3B0aW9ucxiy78p9IAEoCzIeLm1lZGlh",
        "cGlwZS5BdWRpb0RlY29kZXJPcHRpb25zQiOqAiBNZWRpYXBpcGUuTmV0LkZy",
        "YW1ld29yay5Qcm90b2J1Zg=="));
    // Reading CalculatorReflection.Descriptor here forces that class to initialize first. Each
    // property-name array is matched by position to its message's fields in the descriptor data.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::Mediapipe.Net.Framework.Protobuf.CalculatorReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.AudioStreamOptions), global::Mediapipe.Net.Framework.Protobuf.AudioStreamOptions.Parser, new[]{ "StreamIndex", "AllowMissing", "IgnoreDecodeFailures", "OutputRegressingTimestamps", "CorrectPtsForRollover" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.AudioDecoderOptions), global::Mediapipe.Net.Framework.Protobuf.AudioDecoderOptions.Parser, new[]{ "AudioStream", "StartTime", "EndTime" }, null, null, new pb::Extension[] { global::Mediapipe.Net.Framework.Protobuf.AudioDecoderOptions.Extensions.Ext }, null)
        }));
  }
  #endregion
}
}
#endregion
