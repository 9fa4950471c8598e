/*
 * Builds the protobuf file descriptor for the TfLiteInferenceCalculatorOptions message family and
 * exposes it through a static property. The static constructor decodes embedded serialized
 * descriptor bytes and links them to the calculator descriptor they depend on. It then registers
 * each generated CLR type with its parser and property names so protobuf reflection can map schema
 * fields onto C# properties. Reading Descriptor runs the static constructor first, so readers only
 * ever see the finished descriptor.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mediapipe.Net.Framework.Protobuf {

  /// <summary>
  /// Holds only static state: a single descriptor built once per application domain and shared by
  /// every message type listed in the static constructor.
  /// </summary>
  public static class TfliteInferenceCalculatorReflection {

    #region Descriptor
    /// <summary>
    /// Generated message classes and reflection-based tools such as JSON formatting can reach the
    /// schema through this property; the first access triggers the static constructor.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and never changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once, before the first use of any static member, so the descriptor is
    /// built without explicit locking.
    /// </summary>
    static TfliteInferenceCalculatorReflection() {
      // The Base64 text is the serialized schema; if it is altered so it no longer parses or
      // matches the registered types, the descriptor build fails and the class cannot be used.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cj5tZWRpYXBpcGUvY2FsY3VsYXRvcnMvdGZsaXRlL3RmbGl0ZV9pbmZlcmVu",
            "Y2VfY2FsY3VsYXRvci5wcm90bxIJbWVkaWFwaXBlGiRtZWRpYXBpcGUvZnJh",
            "bWV3b3JrL2NhbGN1bGF0b3IucHJvdG8i+wgKIFRmTGl0ZUluZmVyZW5jZUNh",
            "bGN1bGF0b3JPcHRpb25zEhIKCm1vZGVsX3BhdGgYASABKAkSGgoHdXNlX2dw",
            "dRgCIAEoCDoFZmFsc2VCAhgBEhwKCXVzZV9ubmFwaRgDIAEoCDoFZmFsc2VC",
            "AhgBEhoKDmNwdV9udW1fdGhyZWFkGAQgASgFOgItMRJGCghkZWxlZ2F0ZRgF",
            "IAEoCzI0Lm1lZGlhcGlwZS5UZkxpdGVJbmZlcmVuY2VDYWxjdWxhdG9yT3B0",
            "aW9ucy5EZWxlZ2F0ZRrJBgoIRGVsZWdhdGUSTQoGdGZsaXRlGAEgASgLMjsu",
            "bWVkaWFwaXBlLlRmTGl0ZUluZmVyZW5jZUNhbGN1bGF0b3JPcHRpb25zLkRl",
            "bGVnYXRlLlRmTGl0ZUgAEkcKA2dwdRgCIAEoCzI4Lm1lZGlhcGlwZS5UZkxp",
            "dGVJbmZlcmVuY2VDYWxjdWxhdG9yT3B0aW9ucy5EZWxlZ2F0ZS5HcHVIABJL",
            "CgVubmFwaRgDIAEoCzI6Lm1lZGlhcGlwZS5UZkxpdGVJbmZlcmVuY2VDYWxj",
            "dWxhdG9yT3B0aW9ucy5EZWxlZ2F0ZS5ObmFwaUgAEk8KB3hubnBhY2sYBCAB",
            "KAsyPC5tZWRpYXBpcGUuVGZMaXRlSW5mZXJlbmNlQ2FsY3VsYXRvck9wdGlv",
            "bnMuRGVsZWdhdGUuWG5ucGFja0gAGggKBlRmTGl0ZRqbAwoDR3B1EiMKFHVz",
            "ZV9hZHZhbmNlZF9ncHVfYXBpGAEgASgIOgVmYWxzZRJOCgNhcGkYBCABKA4y",
            "PC5tZWRpYXBpcGUuVGZMaXRlSW5mZXJlbmNlQ2FsY3VsYXRvck9wdGlvbnMu",
            "RGVsZWdhdGUuR3B1LkFwaToDQU5ZEiIKFGFsbG93X3ByZWNpc2lvbl9sb3Nz",
            "GAMgASgIOgR0cnVlEhoKEmNhY2hlZF9rZXJuZWxfcGF0aBgCIAEoCRJnCgV1",
            "c2FnZRgFIAEoDjJHLm1lZGlhcGlwZS5UZkxpdGVJbmZlcmVuY2VDYWxjdWxh",
            "dG9yT3B0aW9ucy5EZWxlZ2F0ZS5HcHUuSW5mZXJlbmNlVXNhZ2U6D1NVU1RB",
            "SU5FRF9TUEVFRCImCgNBcGkSBwoDQU5ZEAASCgoGT1BFTkdMEAESCgoGT1BF",
            "TkNMEAIiTgoOSW5mZXJlbmNlVXNhZ2USDwoLVU5TUEVDSUZJRUQQABIWChJG",
            "QVNUX1NJTkdMRV9BTlNXRVIQARITCg9TVVNUQUlORURfU1BFRUQQAhovCgVO",
            "bmFwaRIRCgljYWNoZV9kaXIYASABKAkSEwoLbW9kZWxfdG9rZW4YAiABKAka",
            "IgoHWG5ucGFjaxIXCgtudW1fdGhyZWFkcxgBIAEoBToCLTFCCgoIZGVsZWdh",
            "dGUyWQoDZXh0EhwubWVkaWFwaXBlLkNhbGN1bGF0b3JPcHRpb25zGM2Pwm8g",
            "ASgLMisubWVkaWFwaXBlLlRmTGl0ZUluZmVyZW5jZUNhbGN1bGF0b3JPcHRp",
            "b25zQiOqAiBNZWRpYXBpcGUuTmV0LkZyYW1ld29yay5Qcm90b2J1Zg=="));
      // The dependency array must list CalculatorReflection.Descriptor, because the options
      // register the extension Ext on a message from that file. The GeneratedClrTypeInfo tree
      // mirrors the message nesting, and each name array must follow the schema's field order. For
      // example, Delegate lists Tflite, Gpu, Nnapi and Xnnpack as members of the oneof "Delegate".
      // Gpu lists its two nested enums, Api and InferenceUsage, and TfLite passes no names because
      // it has no fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Mediapipe.Net.Framework.Protobuf.CalculatorReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.TfLiteInferenceCalculatorOptions), global::Mediapipe.Net.Framework.Protobuf.TfLiteInferenceCalculatorOptions.Parser, new[]{ "ModelPath", "UseGpu", "UseNnapi", "CpuNumThread", "Delegate" }, null, null, new pb::Extension[] { global::Mediapipe.Net.Framework.Protobuf.TfLiteInferenceCalculatorOptions.Extensions.Ext }, new pbr::GeneratedClrTypeInfo[] {
              new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.TfLiteInferenceCalculatorOptions.Types.Delegate), global::Mediapipe.Net.Framework.Protobuf.TfLiteInferenceCalculatorOptions.Types.Delegate.Parser, new[]{ "Tflite", "Gpu", "Nnapi", "Xnnpack" }, new[]{ "Delegate" }, null, null, new pbr::GeneratedClrTypeInfo[] {
                new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.TfLiteInferenceCalculatorOptions.Types.Delegate.Types.TfLite), global::Mediapipe.Net.Framework.Protobuf.TfLiteInferenceCalculatorOptions.Types.Delegate.Types.TfLite.Parser, null, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.TfLiteInferenceCalculatorOptions.Types.Delegate.Types.Gpu), global::Mediapipe.Net.Framework.Protobuf.TfLiteInferenceCalculatorOptions.Types.Delegate.Types.Gpu.Parser, new[]{ "UseAdvancedGpuApi", "Api", "AllowPrecisionLoss", "CachedKernelPath", "Usage" }, null, new[]{ typeof(global::Mediapipe.Net.Framework.Protobuf.TfLiteInferenceCalculatorOptions.Types.Delegate.Types.Gpu.Types.Api), typeof(global::Mediapipe.Net.Framework.Protobuf.TfLiteInferenceCalculatorOptions.Types.Delegate.Types.Gpu.Types.InferenceUsage) }, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.TfLiteInferenceCalculatorOptions.Types.Delegate.Types.Nnapi), global::Mediapipe.Net.Framework.Protobuf.TfLiteInferenceCalculatorOptions.Types.Delegate.Types.Nnapi.Parser, new[]{ "CacheDir", "ModelToken" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.TfLiteInferenceCalculatorOptions.Types.Delegate.Types.Xnnpack), global::Mediapipe.Net.Framework.Protobuf.TfLiteInferenceCalculatorOptions.Types.Delegate.Types.Xnnpack.Parser, new[]{ "NumThreads" }, null, null, null, null)})})
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
