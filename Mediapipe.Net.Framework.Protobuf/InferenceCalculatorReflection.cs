/*
 * Builds the protobuf file descriptor for the inference calculator options schema once and exposes
 * it through Descriptor. The static constructor decodes an embedded Base64 blob into serialized
 * descriptor bytes. It then passes those bytes, the descriptors of the calculator and calculator
 * options files, and a tree of CLR type info to FileDescriptor.FromGeneratedCode. That tree binds
 * each schema message and enum to its .NET type, parser and property names. Reading the two
 * dependency descriptors first runs their own static initializers, so the imported schemas are
 * built before this one.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Mediapipe.Net.Framework.Protobuf {

  /// <summary>Holder for reflection information generated from mediapipe/calculators/tensor/inference_calculator.proto</summary>
  public static class InferenceCalculatorReflection {
    #region Descriptor
    /// <summary>File descriptor for mediapipe/calculators/tensor/inference_calculator.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The CLR runs the static constructor before the first access to this property, so callers
      // always see the built descriptor and never a null.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only inside the static constructor and read only through Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this type initializer at most once and serializes concurrent first accesses. If
    /// any step throws, later uses of the class fail with TypeInitializationException.
    /// </summary>
    static InferenceCalculatorReflection() {
      // The concatenated pieces form one Base64 payload, so their order and content must stay
      // intact. A broken chunk makes FromBase64String throw FormatException, or yields bytes the
      // descriptor parser rejects.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CjdtZWRpYXBpcGUvY2FsY3VsYXRvcnMvdGVuc29yL2luZmVyZW5jZV9jYWxj",
            "dWxhdG9yLnByb3RvEgltZWRpYXBpcGUaJG1lZGlhcGlwZS9mcmFtZXdvcmsv",
            "Y2FsY3VsYXRvci5wcm90bxosbWVkaWFwaXBlL2ZyYW1ld29yay9jYWxjdWxh",
            "dG9yX29wdGlvbnMucHJvdG8ikwkKGkluZmVyZW5jZUNhbGN1bGF0b3JPcHRp",
            "b25zEhIKCm1vZGVsX3BhdGgYASABKAkSGgoHdXNlX2dwdRgCIAEoCDoFZmFs",
            "c2VCAhgBEhwKCXVzZV9ubmFwaRgDIAEoCDoFZmFsc2VCAhgBEhoKDmNwdV9u",
            "dW1fdGhyZWFkGAQgASgFOgItMRJACghkZWxlZ2F0ZRgFIAEoCzIuLm1lZGlh",
            "cGlwZS5JbmZlcmVuY2VDYWxjdWxhdG9yT3B0aW9ucy5EZWxlZ2F0ZRryBgoI",
            "RGVsZWdhdGUSRwoGdGZsaXRlGAEgASgLMjUubWVkaWFwaXBlLkluZmVyZW5j",
            "ZUNhbGN1bGF0b3JPcHRpb25zLkRlbGVnYXRlLlRmTGl0ZUgAEkEKA2dwdRgC",
            "IAEoCzIyLm1lZGlhcGlwZS5JbmZlcmVuY2VDYWxjdWxhdG9yT3B0aW9ucy5E",
            "ZWxlZ2F0ZS5HcHVIABJFCgVubmFwaRgDIAEoCzI0Lm1lZGlhcGlwZS5JbmZl",
            "cmVuY2VDYWxjdWxhdG9yT3B0aW9ucy5EZWxlZ2F0ZS5ObmFwaUgAEkkKB3hu",
            "bnBhY2sYBCABKAsyNi5tZWRpYXBpcGUuSW5mZXJlbmNlQ2FsY3VsYXRvck9w",
            "dGlvbnMuRGVsZWdhdGUuWG5ucGFja0gAGggKBlRmTGl0ZRrCAwoDR3B1EiMK",
            "FHVzZV9hZHZhbmNlZF9ncHVfYXBpGAEgASgIOgVmYWxzZRJICgNhcGkYBCAB",
            "KA4yNi5tZWRpYXBpcGUuSW5mZXJlbmNlQ2FsY3VsYXRvck9wdGlvbnMuRGVs",
            "ZWdhdGUuR3B1LkFwaToDQU5ZEiIKFGFsbG93X3ByZWNpc2lvbl9sb3NzGAMg",
            "ASgIOgR0cnVlEhoKEmNhY2hlZF9rZXJuZWxfcGF0aBgCIAEoCRIcChRzZXJp",
            "YWxpemVkX21vZGVsX2RpchgHIAEoCRITCgttb2RlbF90b2tlbhgIIAEoCRJh",
            "CgV1c2FnZRgFIAEoDjJBLm1lZGlhcGlwZS5JbmZlcmVuY2VDYWxjdWxhdG9y",
            "T3B0aW9ucy5EZWxlZ2F0ZS5HcHUuSW5mZXJlbmNlVXNhZ2U6D1NVU1RBSU5F",
            "RF9TUEVFRCImCgNBcGkSBwoDQU5ZEAASCgoGT1BFTkdMEAESCgoGT1BFTkNM",
            "EAIiTgoOSW5mZXJlbmNlVXNhZ2USDwoLVU5TUEVDSUZJRUQQABIWChJGQVNU",
            "X1NJTkdMRV9BTlNXRVIQARITCg9TVVNUQUlORURfU1BFRUQQAhpJCgVObmFw",
            "aRIRCgljYWNoZV9kaXIYASABKAkSEwoLbW9kZWxfdG9rZW4YAiABKAkSGAoQ",
            "YWNjZWxlcmF0b3JfbmFtZRgDIAEoCRoiCgdYbm5wYWNrEhcKC251bV90aHJl",
            "YWRzGAEgASgFOgItMUIKCghkZWxlZ2F0ZTJUCgNleHQSHC5tZWRpYXBpcGUu",
            "Q2FsY3VsYXRvck9wdGlvbnMY99PLoAEgASgLMiUubWVkaWFwaXBlLkluZmVy",
            "ZW5jZUNhbGN1bGF0b3JPcHRpb25zQmQKJWNvbS5nb29nbGUubWVkaWFwaXBl",
            "LmNhbGN1bGF0b3IucHJvdG9CGEluZmVyZW5jZUNhbGN1bGF0b3JQcm90b6oC",
            "IE1lZGlhcGlwZS5OZXQuRnJhbWV3b3JrLlByb3RvYnVm"));
      // The dependency array must line up with the imports recorded in the serialized bytes. The
      // nested GeneratedClrTypeInfo entries follow the schema's message nesting:
      // InferenceCalculatorOptions, then its Delegate, then TfLite, Gpu, Nnapi and Xnnpack inside
      // Delegate. Each property-name array lists the message's fields in schema order, for example
      // ModelPath, UseGpu, UseNnapi, CpuNumThread and Delegate. The second array on Delegate names
      // its oneof, also called Delegate. Gpu supplies the Api and InferenceUsage enum types, and
      // the top-level message registers Extensions.Ext as its extension.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Mediapipe.Net.Framework.Protobuf.CalculatorReflection.Descriptor, global::Mediapipe.Net.Framework.Protobuf.CalculatorOptionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.InferenceCalculatorOptions), global::Mediapipe.Net.Framework.Protobuf.InferenceCalculatorOptions.Parser, new[]{ "ModelPath", "UseGpu", "UseNnapi", "CpuNumThread", "Delegate" }, null, null, new pb::Extension[] { global::Mediapipe.Net.Framework.Protobuf.InferenceCalculatorOptions.Extensions.Ext }, new pbr::GeneratedClrTypeInfo[] {
              new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.InferenceCalculatorOptions.Types.Delegate), global::Mediapipe.Net.Framework.Protobuf.InferenceCalculatorOptions.Types.Delegate.Parser, new[]{ "Tflite", "Gpu", "Nnapi", "Xnnpack" }, new[]{ "Delegate" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.InferenceCalculatorOptions.Types.Delegate.Types.TfLite), global::Mediapipe.Net.Framework.Protobuf.InferenceCalculatorOptions.Types.Delegate.Types.TfLite.Parser, null, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.InferenceCalculatorOptions.Types.Delegate.Types.Gpu), global::Mediapipe.Net.Framework.Protobuf.InferenceCalculatorOptions.Types.Delegate.Types.Gpu.Parser, new[]{ "UseAdvancedGpuApi", "Api", "AllowPrecisionLoss", "CachedKernelPath", "SerializedModelDir", "ModelToken", "Usage" }, null, new[]{ typeof(global::Mediapipe.Net.Framework.Protobuf.InferenceCalculatorOptions.Types.Delegate.Types.Gpu.Types.Api), typeof(global::Mediapipe.Net.Framework.Protobuf.InferenceCalculatorOptions.Types.Delegate.Types.Gpu.Types.InferenceUsage) }, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.InferenceCalculatorOptions.Types.Delegate.Types.Nnapi), global::Mediapipe.Net.Framework.Protobuf.InferenceCalculatorOptions.Types.Delegate.Types.Nnapi.Parser, new[]{ "CacheDir", "ModelToken", "AcceleratorName" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.InferenceCalculatorOptions.Types.Delegate.Types.Xnnpack), global::Mediapipe.Net.Framework.Protobuf.InferenceCalculatorOptions.Types.Delegate.Types.Xnnpack.Parser, new[]{ "NumThreads" }, null, null, null, null)})})
          }));
    }
    #endregion
  }
}
