/*
 * Builds and exposes the protobuf file descriptor for the frame annotation tracker calculator
 * options message. A static constructor decodes an embedded Base64 descriptor and links it to the
 * calculator descriptor it depends on. It then registers the generated options type with its
 * parser, its three property names and its extension. The Descriptor property returns that one
 * shared instance.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace Mediapipe.Net.Framework.Protobuf {

  /// <summary>Holder for reflection information generated from mediapipe/modules/objectron/calculators/frame_annotation_tracker_calculator.proto</summary>
  public static class FrameAnnotationTrackerCalculatorReflection {

    #region Descriptor
    /// <summary>File descriptor for mediapipe/modules/objectron/calculators/frame_annotation_tracker_calculator.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and never changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the class is first used, so every caller sees a fully built descriptor.
    /// </summary>
    static FrameAnnotationTrackerCalculatorReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ClFtZWRpYXBpcGUvbW9kdWxlcy9vYmplY3Ryb24vY2FsY3VsYXRvcnMvZnJh",
            "bWVfYW5ub3RhdGlvbl90cmFja2VyX2NhbGN1bGF0b3IucHJvdG8SCW1lZGlh",
            "cGlwZRokbWVkaWFwaXBlL2ZyYW1ld29yay9jYWxjdWxhdG9yLnByb3RvIs8B",
            "CidGcmFtZUFubm90YXRpb25UcmFja2VyQ2FsY3VsYXRvck9wdGlvbnMSGgoN",
            "aW91X3RocmVzaG9sZBgBIAEoAjoDMC41EhEKCWltZ193aWR0aBgCIAEoAhIS",
            "CgppbWdfaGVpZ2h0GAMgASgCMmEKA2V4dBIcLm1lZGlhcGlwZS5DYWxjdWxh",
            "dG9yT3B0aW9ucxj1gPOKASABKAsyMi5tZWRpYXBpcGUuRnJhbWVBbm5vdGF0",
            "aW9uVHJhY2tlckNhbGN1bGF0b3JPcHRpb25zQiOqAiBNZWRpYXBpcGUuTmV0",
            "LkZyYW1ld29yay5Qcm90b2J1Zg=="));
      // Reading CalculatorReflection.Descriptor here makes the dependency's descriptor get built
      // before this one.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Mediapipe.Net.Framework.Protobuf.CalculatorReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.FrameAnnotationTrackerCalculatorOptions), global::Mediapipe.Net.Framework.Protobuf.FrameAnnotationTrackerCalculatorOptions.Parser, new[]{ "IouThreshold", "ImgWidth", "ImgHeight" }, null, null, new pb::Extension[] { global::Mediapipe.Net.Framework.Protobuf.FrameAnnotationTrackerCalculatorOptions.Extensions.Ext }, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
