/*
 * Builds and exposes the protobuf file descriptor for the DetectionsToRenderDataCalculatorOptions
 * message. A static constructor decodes the embedded descriptor bytes and links them to the three
 * descriptors they import. It also registers the message's CLR type, parser, property names and
 * its one extension. Reading Descriptor triggers that constructor, so the descriptor is fully
 * built before any caller sees it.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mediapipe.Net.Framework.Protobuf {

  /// <summary>Holder for reflection information generated from mediapipe/calculators/util/detections_to_render_data_calculator.proto</summary>
  public static class DetectionsToRenderDataCalculatorReflection {
    #region Descriptor
    /// <summary>
    /// Assigned only once, in the static constructor, and read only through Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Reading each imported Reflection.Descriptor runs that class's own static constructor first,
    /// so every dependency exists before this descriptor is built.
    /// </summary>
    static DetectionsToRenderDataCalculatorReflection() {
      // The concatenated Base64 chunks form one serialized descriptor, which is decoded into raw
      // bytes here.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CkVtZWRpYXBpcGUvY2FsY3VsYXRvcnMvdXRpbC9kZXRlY3Rpb25zX3RvX3Jl",
            "bmRlcl9kYXRhX2NhbGN1bGF0b3IucHJvdG8SCW1lZGlhcGlwZRokbWVkaWFw",
            "aXBlL2ZyYW1ld29yay9jYWxjdWxhdG9yLnByb3RvGhptZWRpYXBpcGUvdXRp",
            "bC9jb2xvci5wcm90bxogbWVkaWFwaXBlL3V0aWwvcmVuZGVyX2RhdGEucHJv",
            "dG8imAMKJ0RldGVjdGlvbnNUb1JlbmRlckRhdGFDYWxjdWxhdG9yT3B0aW9u",
            "cxIiChRwcm9kdWNlX2VtcHR5X3BhY2tldBgBIAEoCDoEdHJ1ZRIZCg50ZXh0",
            "X2RlbGltaXRlchgCIAEoCToBLBIhChJvbmVfbGFiZWxfcGVyX2xpbmUYAyAB",
            "KAg6BWZhbHNlEi4KBHRleHQYBCABKAsyIC5tZWRpYXBpcGUuUmVuZGVyQW5u",
            "b3RhdGlvbi5UZXh0EhQKCXRoaWNrbmVzcxgFIAEoAToBMRIfCgVjb2xvchgG",
            "IAEoCzIQLm1lZGlhcGlwZS5Db2xvchIeCgtzY2VuZV9jbGFzcxgHIAEoCToJ",
            "REVURUNUSU9OEiIKE3JlbmRlcl9kZXRlY3Rpb25faWQYCCABKAg6BWZhbHNl",
            "MmAKA2V4dBIcLm1lZGlhcGlwZS5DYWxjdWxhdG9yT3B0aW9ucxjm3rZ2IAEo",
            "CzIyLm1lZGlhcGlwZS5EZXRlY3Rpb25zVG9SZW5kZXJEYXRhQ2FsY3VsYXRv",
            "ck9wdGlvbnNCI6oCIE1lZGlhcGlwZS5OZXQuRnJhbWV3b3JrLlByb3RvYnVm"));
      // The eight property names are matched to the message's fields by position. The nulls mean
      // no file-level enums or extensions, and no oneofs, nested enums or nested types in the
      // message.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Mediapipe.Net.Framework.Protobuf.CalculatorReflection.Descriptor, global::Mediapipe.Net.Framework.Protobuf.ColorReflection.Descriptor, global::Mediapipe.Net.Framework.Protobuf.RenderDataReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.DetectionsToRenderDataCalculatorOptions), global::Mediapipe.Net.Framework.Protobuf.DetectionsToRenderDataCalculatorOptions.Parser, new[]{ "ProduceEmptyPacket", "TextDelimiter", "OneLabelPerLine", "Text", "Thickness", "Color", "SceneClass", "RenderDetectionId" }, null, null, new pb::Extension[] { global::Mediapipe.Net.Framework.Protobuf.DetectionsToRenderDataCalculatorOptions.Extensions.Ext }, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
