/*
 * Builds the protobuf file descriptor for the sequence shift calculator options once, when the
 * class is first used, by parsing an embedded Base64 serialized descriptor. It links that
 * descriptor to the calculator descriptor it depends on and registers the options message type
 * with its parser, property names and extension, then exposes the result through Descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mediapipe.Net.Framework.Protobuf {

  public static class SequenceShiftCalculatorReflection {

    /// <summary>
    /// Set only by the static constructor, which runs before any read of Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static SequenceShiftCalculatorReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
        "CjptZWRpYXBpcGUvY2FsY3VsYXRvcnMvY29yZS9zZXF1ZW5jZV9zaGlmdF9j",
        "YWxjdWxhdG9yLnByb3RvEgltZWRpYXBpcGUaJG1lZGlhcGlwZS9mcmFtZXdv",
        "cmsvY2FsY3VsYXRvci5wcm90byLLAQoeU2VxdWVuY2VTaGlmdENhbGN1bGF0",
        "b3JPcHRpb25zEhkKDXBhY2tldF9vZmZzZXQYASABKAU6Ai0xEjUKJmVtaXRf",
        "ZW1wdHlfcGFja2V0c19iZWZvcmVfZmlyc3RfcGFja2V0GAIgASgIOgVmYWxz",
        "ZTJXCgNleHQSHC5tZWRpYXBpcGUuQ2FsY3VsYXRvck9wdGlvbnMYh7qpMyAB",
        "KAsyKS5tZWRpYXBpcGUuU2VxdWVuY2VTaGlmdENhbGN1bGF0b3JPcHRpb25z",
        "QiOqAiBNZWRpYXBpcGUuTmV0LkZyYW1ld29yay5Qcm90b2J1Zg=="));
      // Reading CalculatorReflection.Descriptor here initializes that dependency first. The
      // property names match the message fields in order. The outer nulls mean no file-level enums
      // or extensions.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Mediapipe.Net.Framework.Protobuf.CalculatorReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.SequenceShiftCalculatorOptions), global::Mediapipe.Net.Framework.Protobuf.SequenceShiftCalculatorOptions.Parser, new[]{ "PacketOffset", "EmitEmptyPacketsBeforeFirstPacket" }, null, null, new pb::Extension[] { global::Mediapipe.Net.Framework.Protobuf.SequenceShiftCalculatorOptions.Extensions.Ext }, null)
          }));
    }

  }
}

#endregion Designer generated code
