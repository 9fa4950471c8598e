/*
 * Builds, once per process, the protobuf file descriptor for the LocationData message and its
 * nested types, so that Google.Protobuf reflection can inspect and parse them. The static
 * constructor decodes an embedded base64 block into descriptor bytes.
 * FileDescriptor.FromGeneratedCode then links those bytes to the descriptor of the Rasterization
 * file they depend on and maps each message to its CLR type, parser and property names. Descriptor
 * only hands out that result.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mediapipe.Net.Framework.Protobuf {

  /// <summary>Holder for reflection information generated from mediapipe/framework/formats/location_data.proto</summary>
  public static class LocationDataReflection {
    #region Descriptor
    /// <summary>File descriptor for mediapipe/framework/formats/location_data.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The runtime runs the static constructor before this getter's first use, so callers never
      // see null here.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and read-only after that.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this once, before first access and under its own lock. If decoding or linking
    /// throws, every later use of the type fails with a TypeInitializationException.
    /// </summary>
    static LocationDataReflection() {
      // The pieces are concatenated before decoding, so a piece may end partway through a base64
      // group. The result is a serialized file descriptor, not text.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ci9tZWRpYXBpcGUvZnJhbWV3b3JrL2Zvcm1hdHMvbG9jYXRpb25fZGF0YS5w",
            "cm90bxIJbWVkaWFwaXBlGjptZWRpYXBpcGUvZnJhbWV3b3JrL2Zvcm1hdHMv",
            "YW5ub3RhdGlvbi9yYXN0ZXJpemF0aW9uLnByb3RvItUFCgxMb2NhdGlvbkRh",
            "dGESLgoGZm9ybWF0GAEgASgOMh4ubWVkaWFwaXBlLkxvY2F0aW9uRGF0YS5G",
            "b3JtYXQSOQoMYm91bmRpbmdfYm94GAIgASgLMiMubWVkaWFwaXBlLkxvY2F0",
            "aW9uRGF0YS5Cb3VuZGluZ0JveBJKChVyZWxhdGl2ZV9ib3VuZGluZ19ib3gY",
            "AyABKAsyKy5tZWRpYXBpcGUuTG9jYXRpb25EYXRhLlJlbGF0aXZlQm91bmRp",
            "bmdCb3gSMAoEbWFzaxgEIAEoCzIiLm1lZGlhcGlwZS5Mb2NhdGlvbkRhdGEu",
            "QmluYXJ5TWFzaxJEChJyZWxhdGl2ZV9rZXlwb2ludHMYBSADKAsyKC5tZWRp",
            "YXBpcGUuTG9jYXRpb25EYXRhLlJlbGF0aXZlS2V5cG9pbnQaSAoLQm91bmRp",
            "bmdCb3gSDAoEeG1pbhgBIAEoBRIMCgR5bWluGAIgASgFEg0KBXdpZHRoGAMg",
            "ASgFEg4KBmhlaWdodBgEIAEoBRpQChNSZWxhdGl2ZUJvdW5kaW5nQm94EgwK",
            "BHhtaW4YASABKAISDAoEeW1pbhgCIAEoAhINCgV3aWR0aBgDIAEoAhIOCgZo",
            "ZWlnaHQYBCABKAIaXAoKQmluYXJ5TWFzaxINCgV3aWR0aBgBIAEoBRIOCgZo",
            "ZWlnaHQYAiABKAUSLwoNcmFzdGVyaXphdGlvbhgDIAEoCzIYLm1lZGlhcGlw",
            "ZS5SYXN0ZXJpemF0aW9uGk8KEFJlbGF0aXZlS2V5cG9pbnQSCQoBeBgBIAEo",
            "AhIJCgF5GAIgASgCEhYKDmtleXBvaW50X2xhYmVsGAMgASgJEg0KBXNjb3Jl",
            "GAQgASgCIksKBkZvcm1hdBIKCgZHTE9CQUwQABIQCgxCT1VORElOR19CT1gQ",
            "ARIZChVSRUxBVElWRV9CT1VORElOR19CT1gQAhIICgRNQVNLEANCWgoiY29t",
            "Lmdvb2dsZS5tZWRpYXBpcGUuZm9ybWF0cy5wcm90b0IRTG9jYXRpb25EYXRh",
            "UHJvdG+qAiBNZWRpYXBpcGUuTmV0LkZyYW1ld29yay5Qcm90b2J1Zg=="));
      // Reading RasterizationReflection.Descriptor here runs that class's initializer first;
      // BinaryMask's Rasterization field needs it to resolve. The nested type infos must follow
      // the descriptor's declaration order, and each name array must follow field order. For
      // LocationData, that means no oneofs, one nested enum (Format) and four nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Mediapipe.Net.Framework.Protobuf.RasterizationReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.LocationData), global::Mediapipe.Net.Framework.Protobuf.LocationData.Parser, new[]{ "Format", "BoundingBox", "RelativeBoundingBox", "Mask", "RelativeKeypoints" }, null, new[]{ typeof(global::Mediapipe.Net.Framework.Protobuf.LocationData.Types.Format) }, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.LocationData.Types.BoundingBox), global::Mediapipe.Net.Framework.Protobuf.LocationData.Types.BoundingBox.Parser, new[]{ "Xmin", "Ymin", "Width", "Height" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.LocationData.Types.RelativeBoundingBox), global::Mediapipe.Net.Framework.Protobuf.LocationData.Types.RelativeBoundingBox.Parser, new[]{ "Xmin", "Ymin", "Width", "Height" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.LocationData.Types.BinaryMask), global::Mediapipe.Net.Framework.Protobuf.LocationData.Types.BinaryMask.Parser, new[]{ "Width", "Height", "Rasterization" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.LocationData.Types.RelativeKeypoint), global::Mediapipe.Net.Framework.Protobuf.LocationData.Types.RelativeKeypoint.Parser, new[]{ "X", "Y", "KeypointLabel", "Score" }, null, null, null, null)})
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
