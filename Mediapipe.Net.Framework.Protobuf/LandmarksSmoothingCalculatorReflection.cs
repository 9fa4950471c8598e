/*
 * Builds the protobuf file descriptor for the landmarks smoothing calculator options once per
 * process and exposes it through a read-only property. The static constructor decodes an embedded
 * base64 blob into bytes. It hands them to FileDescriptor.FromGeneratedCode along with the
 * descriptor it depends on and a tree of CLR type info. That tree links the options message and
 * its three nested filter messages to their parsers and property names.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mediapipe.Net.Framework.Protobuf {

  /// <summary>Holder for reflection information generated from mediapipe/calculators/util/landmarks_smoothing_calculator.proto</summary>
  public static class LandmarksSmoothingCalculatorReflection {

    #region Descriptor
    /// <summary>File descriptor for mediapipe/calculators/util/landmarks_smoothing_calculator.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // C# runs the static constructor before this getter is first used, so callers see a built
      // descriptor. If construction threw, every access raises TypeInitializationException
      // instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once, in the static constructor, and never changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs at most once per AppDomain, and the runtime makes it thread-safe. No lazy locking is
    /// needed elsewhere.
    /// </summary>
    static LandmarksSmoothingCalculatorReflection() {
      // The string segments are joined into one base64 text before decoding. A malformed segment
      // throws FormatException here, which surfaces as TypeInitializationException on first use.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cj9tZWRpYXBpcGUvY2FsY3VsYXRvcnMvdXRpbC9sYW5kbWFya3Nfc21vb3Ro",
            "aW5nX2NhbGN1bGF0b3IucHJvdG8SCW1lZGlhcGlwZRosbWVkaWFwaXBlL2Zy",
            "YW1ld29yay9jYWxjdWxhdG9yX29wdGlvbnMucHJvdG8i9QUKI0xhbmRtYXJr",
            "c1Ntb290aGluZ0NhbGN1bGF0b3JPcHRpb25zEkwKCW5vX2ZpbHRlchgBIAEo",
            "CzI3Lm1lZGlhcGlwZS5MYW5kbWFya3NTbW9vdGhpbmdDYWxjdWxhdG9yT3B0",
            "aW9ucy5Ob0ZpbHRlckgAElgKD3ZlbG9jaXR5X2ZpbHRlchgCIAEoCzI9Lm1l",
            "ZGlhcGlwZS5MYW5kbWFya3NTbW9vdGhpbmdDYWxjdWxhdG9yT3B0aW9ucy5W",
            "ZWxvY2l0eUZpbHRlckgAElcKD29uZV9ldXJvX2ZpbHRlchgDIAEoCzI8Lm1l",
            "ZGlhcGlwZS5MYW5kbWFya3NTbW9vdGhpbmdDYWxjdWxhdG9yT3B0aW9ucy5P",
            "bmVFdXJvRmlsdGVySAAaCgoITm9GaWx0ZXIakwEKDlZlbG9jaXR5RmlsdGVy",
            "EhYKC3dpbmRvd19zaXplGAEgASgFOgE1EhoKDnZlbG9jaXR5X3NjYWxlGAIg",
            "ASgCOgIxMBInChhtaW5fYWxsb3dlZF9vYmplY3Rfc2NhbGUYAyABKAI6BTFl",
            "LTA2EiQKFWRpc2FibGVfdmFsdWVfc2NhbGluZxgEIAEoCDoFZmFsc2UauQEK",
            "DU9uZUV1cm9GaWx0ZXISFQoJZnJlcXVlbmN5GAEgASgCOgIzMBIVCgptaW5f",
            "Y3V0b2ZmGAIgASgCOgExEg8KBGJldGEYAyABKAI6ATASGgoPZGVyaXZhdGVf",
            "Y3V0b2ZmGAQgASgCOgExEicKGG1pbl9hbGxvd2VkX29iamVjdF9zY2FsZRgF",
            "IAEoAjoFMWUtMDYSJAoVZGlzYWJsZV92YWx1ZV9zY2FsaW5nGAYgASgIOgVm",
            "YWxzZTJdCgNleHQSHC5tZWRpYXBpcGUuQ2FsY3VsYXRvck9wdGlvbnMYhbSl",
            "mwEgASgLMi4ubWVkaWFwaXBlLkxhbmRtYXJrc1Ntb290aGluZ0NhbGN1bGF0",
            "b3JPcHRpb25zQhAKDmZpbHRlcl9vcHRpb25zQiOqAiBNZWRpYXBpcGUuTmV0",
            "LkZyYW1ld29yay5Qcm90b2J1Zg=="));
      // Reading CalculatorOptionsReflection.Descriptor in the dependency array forces that file's
      // descriptor to be built first. The property name arrays must follow the message's field
      // order. "FilterOptions" names the oneof that groups NoFilter, VelocityFilter and
      // OneEuroFilter, so setting one clears the others. Ext is registered as the extension.
      // NoFilter gets null for its names because it declares no fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Mediapipe.Net.Framework.Protobuf.CalculatorOptionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.LandmarksSmoothingCalculatorOptions), global::Mediapipe.Net.Framework.Protobuf.LandmarksSmoothingCalculatorOptions.Parser, new[]{ "NoFilter", "VelocityFilter", "OneEuroFilter" }, new[]{ "FilterOptions" }, null, new pb::Extension[] { global::Mediapipe.Net.Framework.Protobuf.LandmarksSmoothingCalculatorOptions.Extensions.Ext }, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.LandmarksSmoothingCalculatorOptions.Types.NoFilter), global::Mediapipe.Net.Framework.Protobuf.LandmarksSmoothingCalculatorOptions.Types.NoFilter.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.LandmarksSmoothingCalculatorOptions.Types.VelocityFilter), global::Mediapipe.Net.Framework.Protobuf.LandmarksSmoothingCalculatorOptions.Types.VelocityFilter.Parser, new[]{ "WindowSize", "VelocityScale", "MinAllowedObjectScale", "DisableValueScaling" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.LandmarksSmoothingCalculatorOptions.Types.OneEuroFilter), global::Mediapipe.Net.Framework.Protobuf.LandmarksSmoothingCalculatorOptions.Types.OneEuroFilter.Parser, new[]{ "Frequency", "MinCutoff", "Beta", "DerivateCutoff", "MinAllowedObjectScale", "DisableValueScaling" }, null, null, null, null)})
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
