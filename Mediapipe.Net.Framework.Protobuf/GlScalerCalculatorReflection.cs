/*
 * Builds the protobuf file descriptor for the GlScalerCalculatorOptions message once, and exposes
 * it through Descriptor. The static constructor decodes the embedded bytes and links them to the
 * calculator and scale-mode descriptors they import. It then registers the generated CLR type with
 * its parser, seven property names and one extension.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mediapipe.Net.Framework.Protobuf {

  public static class GlScalerCalculatorReflection {

    #region Descriptor
    /// <summary>
    /// Reading this first runs the static constructor, so the value is already set.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static GlScalerCalculatorReflection() {
      // The concatenated base64 text is the serialized descriptor, and it must stay byte-for-byte
      // intact.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CihtZWRpYXBpcGUvZ3B1L2dsX3NjYWxlcl9jYWxjdWxhdG9yLnByb3RvEglt",
            "ZWRpYXBpcGUaJG1lZGlhcGlwZS9mcmFtZXdvcmsvY2FsY3VsYXRvci5wcm90",
            "bxoebWVkaWFwaXBlL2dwdS9zY2FsZV9tb2RlLnByb3RvIqYCChlHbFNjYWxl",
            "ckNhbGN1bGF0b3JPcHRpb25zEhQKDG91dHB1dF93aWR0aBgBIAEoBRIVCg1v",
            "dXRwdXRfaGVpZ2h0GAIgASgFEhcKDG91dHB1dF9zY2FsZRgHIAEoAjoBMRIQ",
            "Cghyb3RhdGlvbhgDIAEoBRIVCg1mbGlwX3ZlcnRpY2FsGAQgASgIEhcKD2Zs",
            "aXBfaG9yaXpvbnRhbBgFIAEoCBItCgpzY2FsZV9tb2RlGAYgASgOMhkubWVk",
            "aWFwaXBlLlNjYWxlTW9kZS5Nb2RlMlIKA2V4dBIcLm1lZGlhcGlwZS5DYWxj",
            "dWxhdG9yT3B0aW9ucxiWzapPIAEoCzIkLm1lZGlhcGlwZS5HbFNjYWxlckNh",
            "bGN1bGF0b3JPcHRpb25zQiOqAiBNZWRpYXBpcGUuTmV0LkZyYW1ld29yay5Q",
            "cm90b2J1Zg=="));
      // Reading the two dependency Descriptor properties forces their own initializers to run
      // first, so both imports exist before this file is built.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Mediapipe.Net.Framework.Protobuf.CalculatorReflection.Descriptor, global::Mediapipe.Net.Framework.Protobuf.ScaleModeReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.GlScalerCalculatorOptions), global::Mediapipe.Net.Framework.Protobuf.GlScalerCalculatorOptions.Parser, new[]{ "OutputWidth", "OutputHeight", "OutputScale", "Rotation", "FlipVertical", "FlipHorizontal", "ScaleMode" }, null, null, new pb::Extension[] { global::Mediapipe.Net.Framework.Protobuf.GlScalerCalculatorOptions.Extensions.Ext }, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
