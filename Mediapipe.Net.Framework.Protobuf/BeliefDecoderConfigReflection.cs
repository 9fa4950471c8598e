/*
 * Builds the protobuf file descriptor for the belief decoder config when the type is first used,
 * and exposes it through a read-only static property. The static constructor decodes an embedded
 * serialized descriptor, then links it with no dependency files and maps the BeliefDecoderConfig
 * message to its CLR type, parser and six property names.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mediapipe.Net.Framework.Protobuf {

  /// <summary>Holder for reflection information generated from
  /// mediapipe/modules/objectron/calculators/belief_decoder_config.proto</summary>
  public static class BeliefDecoderConfigReflection {

    #region Descriptor
    /// <summary>File descriptor for mediapipe/modules/objectron/calculators/belief_decoder_config.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once by the static constructor, which runs before Descriptor is first read.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static BeliefDecoderConfigReflection() {
      // The concatenated chunks form a single base64 string, and decoding it yields the serialized
      // descriptor bytes that FromGeneratedCode parses.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CkNtZWRpYXBpcGUvbW9kdWxlcy9vYmplY3Ryb24vY2FsY3VsYXRvcnMvYmVs",
            "aWVmX2RlY29kZXJfY29uZmlnLnByb3RvEgltZWRpYXBpcGUixAEKE0JlbGll",
            "ZkRlY29kZXJDb25maWcSHgoRaGVhdG1hcF90aHJlc2hvbGQYASABKAI6AzAu",
            "ORIeChJsb2NhbF9tYXhfZGlzdGFuY2UYAiABKAI6AjEwEiIKEW9mZnNldF9z",
            "Y2FsZV9jb2VmGAMgASgCOgMwLjVCAhgBEhUKDXZvdGluZ19yYWRpdXMYBCAB",
            "KAUSGAoQdm90aW5nX2FsbG93YW5jZRgFIAEoBRIYChB2b3RpbmdfdGhyZXNo",
            "b2xkGAYgASgCQiOqAiBNZWRpYXBpcGUuTmV0LkZyYW1ld29yay5Qcm90b2J1",
            "Zg=="));
      // The empty array means no other proto files are imported, and the property names are paired
      // with the message's fields in the order given.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.BeliefDecoderConfig), global::Mediapipe.Net.Framework.Protobuf.BeliefDecoderConfig.Parser, new[]{ "HeatmapThreshold", "LocalMaxDistance", "OffsetScaleCoef", "VotingRadius", "VotingAllowance", "VotingThreshold" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
