/*
 * Builds the file descriptor for FaceGeometryPipelineCalculatorOptions, a message with one
 * property, MetadataPath, which is registered as an extension of CalculatorOptions. The static
 * constructor decodes the embedded descriptor bytes and links them to the CalculatorOptions
 * descriptor, so reading that dependency's Descriptor triggers its initialization first.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mediapipe.Net.Framework.Protobuf {

public static class GeometryPipelineCalculatorReflection {
  #region Descriptor
  /// <summary>File descriptor for mediapipe/modules/face_geometry/geometry_pipeline_calculator.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  static GeometryPipelineCalculatorReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CkJtZWRpYXBpcGUvbW9kdWxlcy9mYWNlX2dlb21ldHJ5L2dlb21ldHJ5X3Bp",
          "cGVsaW5lX2NhbGN1bGF0b3IucHJvdG8SCW1lZGlhcGlwZRosbWVkaWFwaXBl",
          "L2ZyYW1ld29yay9jYWxjdWxhdG9yX29wdGlvbnMucHJvdG8inwEKJUZhY2VH",
          "ZW9tZXRyeVBpcGVsaW5lQ2FsY3VsYXRvck9wdGlvbnMSFQoNbWV0YWRhdGFf",
          "cGF0aBgBIAEoCTJfCgNleHQSHC5tZWRpYXBpcGUuQ2FsY3VsYXRvck9wdGlv",
          "bnMY9NmsmgEgASgLMjAubWVkaWFwaXBlLkZhY2VHZW9tZXRyeVBpcGVsaW5l",
          "Q2FsY3VsYXRvck9wdGlvbnNCI6oCIE1lZGlhcGlwZS5OZXQuRnJhbWV3b3Jr",
          "LlByb3RvYnVm"));
    // MetadataPath must match the C# property name, because reflection-based accessors are looked
    // up by it. Registering Ext here lets CalculatorOptions parsed with an extension registry
    // recognize this message.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::Mediapipe.Net.Framework.Protobuf.CalculatorOptionsReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.FaceGeometryPipelineCalculatorOptions), global::Mediapipe.Net.Framework.Protobuf.FaceGeometryPipelineCalculatorOptions.Parser, new[]{ "MetadataPath" }, null, null, new pb::Extension[] { global::Mediapipe.Net.Framework.Protobuf.FaceGeometryPipelineCalculatorOptions.Extensions.Ext }, null)
        }));
  }
  #endregion
}
}

#endregion Designer generated code
