/*
 * Builds the protobuf reflection descriptor for the image transformation calculator options
 * message once and exposes it through a static property. The static constructor decodes an
 * embedded serialized descriptor, links it to the rotation mode, calculator and scale mode
 * descriptors it depends on, and binds the options class, its parser, seven property names and one
 * extension to it.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mediapipe.Net.Framework.Protobuf {

  /// <summary>Holder for reflection information generated from mediapipe/calculators/image/image_transformation_calculator.proto</summary>
  public static partial class ImageTransformationCalculatorReflection {
    #region Descriptor
    /// <summary>File descriptor for mediapipe/calculators/image/image_transformation_calculator.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Any first access runs the static constructor, so this returns the built descriptor rather
      // than an unset field.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and never changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this before the class is first used; if decoding or building throws, every
    /// later access to the class fails with a TypeInitializationException.
    /// </summary>
    static ImageTransformationCalculatorReflection() {
      // The base64 text is split across concatenated literals and decodes to the serialized
      // descriptor bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CkFtZWRpYXBpcGUvY2FsY3VsYXRvcnMvaW1hZ2UvaW1hZ2VfdHJhbnNmb3Jt",
            "YXRpb25fY2FsY3VsYXRvci5wcm90bxIJbWVkaWFwaXBlGi9tZWRpYXBpcGUv",
            "Y2FsY3VsYXRvcnMvaW1hZ2Uvcm90YXRpb25fbW9kZS5wcm90bxokbWVkaWFw",
            "aXBlL2ZyYW1ld29yay9jYWxjdWxhdG9yLnByb3RvGh5tZWRpYXBpcGUvZ3B1",
            "L3NjYWxlX21vZGUucHJvdG8i/gIKJEltYWdlVHJhbnNmb3JtYXRpb25DYWxj",
            "dWxhdG9yT3B0aW9ucxIXCgxvdXRwdXRfd2lkdGgYASABKAU6ATASGAoNb3V0",
            "cHV0X2hlaWdodBgCIAEoBToBMBIzCg1yb3RhdGlvbl9tb2RlGAMgASgOMhwu",
            "bWVkaWFwaXBlLlJvdGF0aW9uTW9kZS5Nb2RlEh4KD2ZsaXBfdmVydGljYWxs",
            "eRgEIAEoCDoFZmFsc2USIAoRZmxpcF9ob3Jpem9udGFsbHkYBSABKAg6BWZh",
            "bHNlEi0KCnNjYWxlX21vZGUYBiABKA4yGS5tZWRpYXBpcGUuU2NhbGVNb2Rl",
            "Lk1vZGUSHgoQY29uc3RhbnRfcGFkZGluZxgHIAEoCDoEdHJ1ZTJdCgNleHQS",
            "HC5tZWRpYXBpcGUuQ2FsY3VsYXRvck9wdGlvbnMYvv2ReCABKAsyLy5tZWRp",
            "YXBpcGUuSW1hZ2VUcmFuc2Zvcm1hdGlvbkNhbGN1bGF0b3JPcHRpb25zQiOq",
            "AiBNZWRpYXBpcGUuTmV0LkZyYW1ld29yay5Qcm90b2J1Zg=="));
      // Reading each dependency's Descriptor runs that class's static constructor first. The
      // property names map the message's fields, in order, to properties on the options class.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Mediapipe.Net.Framework.Protobuf.RotationModeReflection.Descriptor, global::Mediapipe.Net.Framework.Protobuf.CalculatorReflection.Descriptor, global::Mediapipe.Net.Framework.Protobuf.ScaleModeReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.ImageTransformationCalculatorOptions), global::Mediapipe.Net.Framework.Protobuf.ImageTransformationCalculatorOptions.Parser, new[]{ "OutputWidth", "OutputHeight", "RotationMode", "FlipVertically", "FlipHorizontally", "ScaleMode", "ConstantPadding" }, null, null, new pb::Extension[] { global::Mediapipe.Net.Framework.Protobuf.ImageTransformationCalculatorOptions.Extensions.Ext }, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
