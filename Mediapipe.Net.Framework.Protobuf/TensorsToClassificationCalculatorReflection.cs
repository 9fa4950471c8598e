/*
 * Builds the protobuf file descriptor for the tensors-to-classification calculator options once
 * per process and exposes it through a static property. The static constructor decodes an embedded
 * Base64 serialized descriptor and links it against the calculator and label-map descriptors it
 * depends on. It also registers CLR types for the options message, its nested LabelMap and Entry
 * messages, and one extension. Callers only read Descriptor, and the runtime runs the static
 * constructor before that first access.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mediapipe.Net.Framework.Protobuf {

  #region Messages

  /// <summary>
  /// Static holder only: it has no instance members and is never instantiated.
  /// </summary>
  public static class TensorsToClassificationCalculatorReflection {

    #region Descriptor
    /// <summary>
    /// Returns the descriptor built by the static constructor, so every caller shares the same
    /// instance.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once, in the static constructor, and read-only afterwards through the property.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static TensorsToClassificationCalculatorReflection() {
      // The string pieces are joined into one Base64 text and decoded to the serialized descriptor
      // bytes. Those bytes are not inspected here; they are handed unchanged to FromGeneratedCode.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CkdtZWRpYXBpcGUvY2FsY3VsYXRvcnMvdGVuc29yL3RlbnNvcnNfdG9fY2xh",
            "c3NpZmljYXRpb25fY2FsY3VsYXRvci5wcm90bxIJbWVkaWFwaXBlGiRtZWRp",
            "YXBpcGUvZnJhbWV3b3JrL2NhbGN1bGF0b3IucHJvdG8aHm1lZGlhcGlwZS91",
            "dGlsL2xhYmVsX21hcC5wcm90byLHBQooVGVuc29yc1RvQ2xhc3NpZmljYXRp",
            "b25DYWxjdWxhdG9yT3B0aW9ucxIbChNtaW5fc2NvcmVfdGhyZXNob2xkGAEg",
            "ASgCEg0KBXRvcF9rGAIgASgFEiAKGHNvcnRfYnlfZGVzY2VuZGluZ19zY29y",
            "ZRgJIAEoCBIWCg5sYWJlbF9tYXBfcGF0aBgDIAEoCRJPCglsYWJlbF9tYXAY",
            "BSABKAsyPC5tZWRpYXBpcGUuVGVuc29yc1RvQ2xhc3NpZmljYXRpb25DYWxj",
            "dWxhdG9yT3B0aW9ucy5MYWJlbE1hcBJYCgtsYWJlbF9pdGVtcxgGIAMoCzJD",
            "Lm1lZGlhcGlwZS5UZW5zb3JzVG9DbGFzc2lmaWNhdGlvbkNhbGN1bGF0b3JP",
            "cHRpb25zLkxhYmVsSXRlbXNFbnRyeRIdChViaW5hcnlfY2xhc3NpZmljYXRp",
            "b24YBCABKAgSGgoOaWdub3JlX2NsYXNzZXMYByADKAVCAhABEhkKDWFsbG93",
            "X2NsYXNzZXMYCCADKAVCAhABGoMBCghMYWJlbE1hcBJTCgdlbnRyaWVzGAEg",
            "AygLMkIubWVkaWFwaXBlLlRlbnNvcnNUb0NsYXNzaWZpY2F0aW9uQ2FsY3Vs",
            "YXRvck9wdGlvbnMuTGFiZWxNYXAuRW50cnkaIgoFRW50cnkSCgoCaWQYASAB",
            "KAUSDQoFbGFiZWwYAiABKAkaSgoPTGFiZWxJdGVtc0VudHJ5EgsKA2tleRgB",
            "IAEoAxImCgV2YWx1ZRgCIAEoCzIXLm1lZGlhcGlwZS5MYWJlbE1hcEl0ZW06",
            "AjgBMmIKA2V4dBIcLm1lZGlhcGlwZS5DYWxjdWxhdG9yT3B0aW9ucxiujYyg",
            "ASABKAsyMy5tZWRpYXBpcGUuVGVuc29yc1RvQ2xhc3NpZmljYXRpb25DYWxj",
            "dWxhdG9yT3B0aW9uc0IjqgIgTWVkaWFwaXBlLk5ldC5GcmFtZXdvcmsuUHJv",
            "dG9idWY="));
      // Reading the two dependency Descriptor properties runs their static constructors first, so
      // types referenced from the other files can resolve. Each name array lists the C# properties
      // that reflection binds to a message's fields: nine for the options message, Entries for
      // LabelMap, and Id and Label for Entry. Ext is attached to the options message as its
      // extension.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Mediapipe.Net.Framework.Protobuf.CalculatorReflection.Descriptor, global::Mediapipe.Net.Framework.Protobuf.LabelMapReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.TensorsToClassificationCalculatorOptions), global::Mediapipe.Net.Framework.Protobuf.TensorsToClassificationCalculatorOptions.Parser, new[]{ "MinScoreThreshold", "TopK", "SortByDescendingScore", "LabelMapPath", "LabelMap", "LabelItems", "BinaryClassification", "IgnoreClasses", "AllowClasses" }, null, null, new pb::Extension[] { global::Mediapipe.Net.Framework.Protobuf.TensorsToClassificationCalculatorOptions.Extensions.Ext }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.TensorsToClassificationCalculatorOptions.Types.LabelMap), global::Mediapipe.Net.Framework.Protobuf.TensorsToClassificationCalculatorOptions.Types.LabelMap.Parser, new[]{ "Entries" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.TensorsToClassificationCalculatorOptions.Types.LabelMap.Types.Entry), global::Mediapipe.Net.Framework.Protobuf.TensorsToClassificationCalculatorOptions.Types.LabelMap.Types.Entry.Parser, new[]{ "Id", "Label" }, null, null, null, null)}),
            null, })
        }));
    }
    #endregion

  }
  #endregion

}

#endregion Designer generated code
