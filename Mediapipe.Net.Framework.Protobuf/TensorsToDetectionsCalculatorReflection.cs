/*
 * Builds the protobuf reflection metadata for the tensors-to-detections calculator options message
 * once per process. The static constructor decodes an embedded, base64-encoded serialized file
 * descriptor. It then passes that to FromGeneratedCode together with the descriptor this file
 * depends on and the generated CLR types. Those types are the options message, with its parser,
 * property names, oneof and extension, and its nested TensorMapping and BoxBoundariesIndices
 * messages. Descriptor exposes the built result, and the runtime guarantees the constructor has
 * finished before it is first read.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using sc = global::System.Collections;
using scg = global::System.Collections.Generic;

namespace Mediapipe.Net.Framework.Protobuf {

  /// <summary>Holder for reflection information generated from mediapipe/calculators/tensor/tensors_to_detections_calculator.proto</summary>
  public static class TensorsToDetectionsCalculatorReflection {
    #region Descriptor
    /// <summary>File descriptor for mediapipe/calculators/tensor/tensors_to_detections_calculator.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field set by the static constructor, which the runtime runs before the first
      // access to any member, so this is never read unset.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and never reassigned anywhere in this class.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs at most once; if decoding or descriptor building throws here, the type initializer
    /// fails and later uses of this class throw TypeInitializationException.
    /// </summary>
    static TensorsToDetectionsCalculatorReflection() {
      // The string chunks are concatenated into one base64 text before decoding, so a chunk
      // boundary has no meaning; malformed text would make FromBase64String throw.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CkNtZWRpYXBpcGUvY2FsY3VsYXRvcnMvdGVuc29yL3RlbnNvcnNfdG9fZGV0",
            "ZWN0aW9uc19jYWxjdWxhdG9yLnByb3RvEgltZWRpYXBpcGUaJG1lZGlhcGlw",
            "ZS9mcmFtZXdvcmsvY2FsY3VsYXRvci5wcm90byL9CAokVGVuc29yc1RvRGV0",
            "ZWN0aW9uc0NhbGN1bGF0b3JPcHRpb25zEhMKC251bV9jbGFzc2VzGAEgASgF",
            "EhEKCW51bV9ib3hlcxgCIAEoBRISCgpudW1fY29vcmRzGAMgASgFEh0KFWtl",
            "eXBvaW50X2Nvb3JkX29mZnNldBgJIAEoBRIYCg1udW1fa2V5cG9pbnRzGAog",
            "ASgFOgEwEiIKF251bV92YWx1ZXNfcGVyX2tleXBvaW50GAsgASgFOgEyEhsK",
            "EGJveF9jb29yZF9vZmZzZXQYDCABKAU6ATASEgoHeF9zY2FsZRgEIAEoAjoB",
            "MBISCgd5X3NjYWxlGAUgASgCOgEwEhIKB3dfc2NhbGUYBiABKAI6ATASEgoH",
            "aF9zY2FsZRgHIAEoAjoBMBIsCh1hcHBseV9leHBvbmVudGlhbF9vbl9ib3hf",
            "c2l6ZRgNIAEoCDoFZmFsc2USIwoUcmV2ZXJzZV9vdXRwdXRfb3JkZXIYDiAB",
            "KAg6BWZhbHNlEhYKDmlnbm9yZV9jbGFzc2VzGAggAygFEhkKDWFsbG93X2Ns",
            "YXNzZXMYFSADKAVCAhABEhwKDXNpZ21vaWRfc2NvcmUYDyABKAg6BWZhbHNl",
            "Eh0KFXNjb3JlX2NsaXBwaW5nX3RocmVzaBgQIAEoAhIeCg9mbGlwX3ZlcnRp",
            "Y2FsbHkYEiABKAg6BWZhbHNlEhgKEG1pbl9zY29yZV90aHJlc2gYEyABKAIS",
            "FwoLbWF4X3Jlc3VsdHMYFCABKAU6Ai0xElUKDnRlbnNvcl9tYXBwaW5nGBYg",
            "ASgLMj0ubWVkaWFwaXBlLlRlbnNvcnNUb0RldGVjdGlvbnNDYWxjdWxhdG9y",
            "T3B0aW9ucy5UZW5zb3JNYXBwaW5nEmYKFmJveF9ib3VuZGFyaWVzX2luZGlj",
            "ZXMYFyABKAsyRC5tZWRpYXBpcGUuVGVuc29yc1RvRGV0ZWN0aW9uc0NhbGN1",
            "bGF0b3JPcHRpb25zLkJveEJvdW5kYXJpZXNJbmRpY2VzSAAargEKDVRlbnNv",
            "ck1hcHBpbmcSHwoXZGV0ZWN0aW9uc190ZW5zb3JfaW5kZXgYASABKAUSHAoU",
            "Y2xhc3Nlc190ZW5zb3JfaW5kZXgYAiABKAUSGwoTc2NvcmVzX3RlbnNvcl9p",
            "bmRleBgDIAEoBRIjChtudW1fZGV0ZWN0aW9uc190ZW5zb3JfaW5kZXgYBCAB",
            "KAUSHAoUYW5jaG9yc190ZW5zb3JfaW5kZXgYBSABKAUaWgoUQm94Qm91bmRh",
            "cmllc0luZGljZXMSDwoEeW1pbhgBIAEoBToBMBIPCgR4bWluGAIgASgFOgEx",
            "Eg8KBHltYXgYAyABKAU6ATISDwoEeG1heBgEIAEoBToBMzJeCgNleHQSHC5t",
            "ZWRpYXBpcGUuQ2FsY3VsYXRvck9wdGlvbnMYr42MoAEgASgLMi8ubWVkaWFw",
            "aXBlLlRlbnNvcnNUb0RldGVjdGlvbnNDYWxjdWxhdG9yT3B0aW9uc0INCgti",
            "b3hfaW5kaWNlc0IjqgIgTWVkaWFwaXBlLk5ldC5GcmFtZXdvcmsuUHJvdG9i",
            "dWY="));
      // Reading CalculatorReflection.Descriptor in the dependency array runs that class's
      // initializer first, so its descriptor exists for resolving cross-file references. The two
      // leading nulls mean no file-level enums or extensions are registered. The property-name
      // arrays are matched to the descriptor's fields in declaration order, so they must stay in
      // step with it. "BoxIndices" names the options message's single oneof, and Extensions.Ext
      // registers its extension. The nested type infos follow the nested message order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Mediapipe.Net.Framework.Protobuf.CalculatorReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.TensorsToDetectionsCalculatorOptions), global::Mediapipe.Net.Framework.Protobuf.TensorsToDetectionsCalculatorOptions.Parser, new[]{ "NumClasses", "NumBoxes", "NumCoords", "KeypointCoordOffset", "NumKeypoints", "NumValuesPerKeypoint", "BoxCoordOffset", "XScale", "YScale", "WScale", "HScale", "ApplyExponentialOnBoxSize", "ReverseOutputOrder", "IgnoreClasses", "AllowClasses", "SigmoidScore", "ScoreClippingThresh", "FlipVertically", "MinScoreThresh", "MaxResults", "TensorMapping", "BoxBoundariesIndices" }, new[]{ "BoxIndices" }, null, new pb::Extension[] { global::Mediapipe.Net.Framework.Protobuf.TensorsToDetectionsCalculatorOptions.Extensions.Ext }, new pbr::GeneratedClrTypeInfo[] {
              new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.TensorsToDetectionsCalculatorOptions.Types.TensorMapping), global::Mediapipe.Net.Framework.Protobuf.TensorsToDetectionsCalculatorOptions.Types.TensorMapping.Parser, new[]{ "DetectionsTensorIndex", "ClassesTensorIndex", "ScoresTensorIndex", "NumDetectionsTensorIndex", "AnchorsTensorIndex" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.TensorsToDetectionsCalculatorOptions.Types.BoxBoundariesIndices), global::Mediapipe.Net.Framework.Protobuf.TensorsToDetectionsCalculatorOptions.Types.BoxBoundariesIndices.Parser, new[]{ "Ymin", "Xmin", "Ymax", "Xmax" }, null, null, null, null)})
          }));
    }
    #endregion
  }

}
