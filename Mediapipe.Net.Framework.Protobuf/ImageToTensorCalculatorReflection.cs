#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mediapipe.Net.Framework.Protobuf {

  /// <summary>Holder for reflection information generated from mediapipe/calculators/tensor/image_to_tensor_calculator.proto</summary>
  public static class ImageToTensorCalculatorReflection {

    #region Descriptor
    /// <summary>File descriptor for mediapipe/calculators/tensor/image_to_tensor_calculator.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The first read runs the static constructor, so callers always get the built descriptor or
      // a TypeInitializationException.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and never changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this exactly once, before the first use of the class. If it throws, every
    /// later access to Descriptor throws TypeInitializationException.
    /// </summary>
    static ImageToTensorCalculatorReflection() {
      // The concatenated Base64 pieces decode to the serialized file descriptor that
      // FileDescriptor.FromGeneratedCode expects. A malformed piece would throw FormatException
      // here.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cj1tZWRpYXBpcGUvY2FsY3VsYXRvcnMvdGVuc29yL2ltYWdlX3RvX3RlbnNv",
            "cl9jYWxjdWxhdG9yLnByb3RvEgltZWRpYXBpcGUaJG1lZGlhcGlwZS9mcmFt",
            "ZXdvcmsvY2FsY3VsYXRvci5wcm90bxoebWVkaWFwaXBlL2dwdS9ncHVfb3Jp",
            "Z2luLnByb3RvIqAGCh5JbWFnZVRvVGVuc29yQ2FsY3VsYXRvck9wdGlvbnMS",
            "GwoTb3V0cHV0X3RlbnNvcl93aWR0aBgBIAEoBRIcChRvdXRwdXRfdGVuc29y",
            "X2hlaWdodBgCIAEoBRIZChFrZWVwX2FzcGVjdF9yYXRpbxgDIAEoCBJZChlv",
            "dXRwdXRfdGVuc29yX2Zsb2F0X3JhbmdlGAQgASgLMjQubWVkaWFwaXBlLklt",
            "YWdlVG9UZW5zb3JDYWxjdWxhdG9yT3B0aW9ucy5GbG9hdFJhbmdlSAASVQoX",
            "b3V0cHV0X3RlbnNvcl9pbnRfcmFuZ2UYByABKAsyMi5tZWRpYXBpcGUuSW1h",
            "Z2VUb1RlbnNvckNhbGN1bGF0b3JPcHRpb25zLkludFJhbmdlSAASVwoYb3V0",
            "cHV0X3RlbnNvcl91aW50X3JhbmdlGAggASgLMjMubWVkaWFwaXBlLkltYWdl",
            "VG9UZW5zb3JDYWxjdWxhdG9yT3B0aW9ucy5VSW50UmFuZ2VIABItCgpncHVf",
            "b3JpZ2luGAUgASgOMhkubWVkaWFwaXBlLkdwdU9yaWdpbi5Nb2RlEkkKC2Jv",
            "cmRlcl9tb2RlGAYgASgOMjQubWVkaWFwaXBlLkltYWdlVG9UZW5zb3JDYWxj",
            "dWxhdG9yT3B0aW9ucy5Cb3JkZXJNb2RlGiYKCkZsb2F0UmFuZ2USCwoDbWlu",
            "GAEgASgCEgsKA21heBgCIAEoAhokCghJbnRSYW5nZRILCgNtaW4YASABKAMS",
            "CwoDbWF4GAIgASgDGiUKCVVJbnRSYW5nZRILCgNtaW4YASABKAQSCwoDbWF4",
            "GAIgASgEIksKCkJvcmRlck1vZGUSFgoSQk9SREVSX1VOU1BFQ0lGSUVEEAAS",
            "DwoLQk9SREVSX1pFUk8QARIUChBCT1JERVJfUkVQTElDQVRFEAIyWAoDZXh0",
            "EhwubWVkaWFwaXBlLkNhbGN1bGF0b3JPcHRpb25zGNPqt58BIAEoCzIpLm1l",
            "ZGlhcGlwZS5JbWFnZVRvVGVuc29yQ2FsY3VsYXRvck9wdGlvbnNCBwoFcmFu",
            "Z2VCI6oCIE1lZGlhcGlwZS5OZXQuRnJhbWV3b3JrLlByb3RvYnVm"));
      // Reading the two dependency Descriptor properties first runs their static constructors, so
      // they are complete before this file links to them. The property names must follow the field
      // order of the encoded descriptor. "Range" names the oneof that holds the float, int and
      // uint range fields, so setting one clears the others. The two leading nulls mean the file
      // declares no top-level enums or extensions; the enum and the extension belong to the
      // options message.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Mediapipe.Net.Framework.Protobuf.CalculatorReflection.Descriptor, global::Mediapipe.Net.Framework.Protobuf.GpuOriginReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.ImageToTensorCalculatorOptions), global::Mediapipe.Net.Framework.Protobuf.ImageToTensorCalculatorOptions.Parser, new[]{ "OutputTensorWidth", "OutputTensorHeight", "KeepAspectRatio", "OutputTensorFloatRange", "OutputTensorIntRange", "OutputTensorUintRange", "GpuOrigin", "BorderMode" }, new[]{ "Range" }, new[]{ typeof(global::Mediapipe.Net.Framework.Protobuf.ImageToTensorCalculatorOptions.Types.BorderMode) }, new pb::Extension[] { global::Mediapipe.Net.Framework.Protobuf.ImageToTensorCalculatorOptions.Extensions.Ext }, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.ImageToTensorCalculatorOptions.Types.FloatRange), global::Mediapipe.Net.Framework.Protobuf.ImageToTensorCalculatorOptions.Types.FloatRange.Parser, new[]{ "Min", "Max" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.ImageToTensorCalculatorOptions.Types.IntRange), global::Mediapipe.Net.Framework.Protobuf.ImageToTensorCalculatorOptions.Types.IntRange.Parser, new[]{ "Min", "Max" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.ImageToTensorCalculatorOptions.Types.UIntRange), global::Mediapipe.Net.Framework.Protobuf.ImageToTensorCalculatorOptions.Types.UIntRange.Parser, new[]{ "Min", "Max" }, null, null, null, null)})
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
