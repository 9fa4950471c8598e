/*
 * Builds the Google.Protobuf reflection descriptor for five message types in this namespace
 * (KeyPoint, Object, Edge, Skeleton, Skeletons). It does this once, when the class is first used.
 * The static constructor decodes an embedded serialized descriptor and binds it to the CLR message
 * classes, their parsers and their property names. Descriptor then hands out that single shared
 * instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mediapipe.Net.Framework.Protobuf {

  /// <summary>Holder for reflection information generated from mediapipe/modules/objectron/calculators/object.proto</summary>
  public static class ObjectReflection {
   #region Descriptor
    /// <summary>File descriptor for mediapipe/modules/objectron/calculators/object.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The explicit static constructor runs before any static member is reached, so this getter
      // returns the built descriptor and not null.
      get { return descriptor; }
    }
    /// <summary>
    /// The static constructor is the only place shown that writes this field, and it writes it
    /// exactly once.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this once per process under its type-initialization lock. If decoding or
    /// building throws, the type fails to initialize and later uses of the class raise
    /// TypeInitializationException.
    /// </summary>
    static ObjectReflection() {
      // The pieces are joined into one Base64 string and then decoded into descriptor bytes, so
      // editing any piece changes the decoded descriptor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CjRtZWRpYXBpcGUvbW9kdWxlcy9vYmplY3Ryb24vY2FsY3VsYXRvcnMvb2Jq",
            "ZWN0LnByb3RvEgltZWRpYXBpcGUiZAoIS2V5UG9pbnQSCQoBeBgBIAEoAhIJ",
            "CgF5GAIgASgCEgkKAXoYAyABKAISGQoRY29uZmlkZW5jZV9yYWRpdXMYBCAB",
            "KAISDAoEbmFtZRgFIAEoCRIOCgZoaWRkZW4YBiABKAgi0AIKBk9iamVjdBIK",
            "CgJpZBgBIAEoBRIQCghjYXRlZ29yeRgCIAEoCRIkCgR0eXBlGAMgASgOMhYu",
            "bWVkaWFwaXBlLk9iamVjdC5UeXBlEhAKCHJvdGF0aW9uGAQgAygCEhMKC3Ry",
            "YW5zbGF0aW9uGAUgAygCEg0KBXNjYWxlGAYgAygCEiYKCWtleXBvaW50cxgH",
            "IAMoCzITLm1lZGlhcGlwZS5LZXlQb2ludBIoCgZtZXRob2QYCCABKA4yGC5t",
            "ZWRpYXBpcGUuT2JqZWN0Lk1ldGhvZCI6CgRUeXBlEhIKDlVOREVGSU5FRF9U",
            "WVBFEAASEAoMQk9VTkRJTkdfQk9YEAESDAoIU0tFTEVUT04QAiI+CgZNZXRo",
            "b2QSEgoOVU5LTk9XTl9NRVRIT0QQABIOCgpBTk5PVEFUSU9OEAESEAoMQVVH",
            "TUVOVEFUSU9OEAIiJAoERWRnZRIOCgZzb3VyY2UYASABKAUSDAoEc2luaxgC",
            "IAEoBSKAAQoIU2tlbGV0b24SGgoScmVmZXJlbmNlX2tleXBvaW50GAEgASgF",
            "EhAKCGNhdGVnb3J5GAIgASgJEiYKCWtleXBvaW50cxgDIAMoCzITLm1lZGlh",
            "cGlwZS5LZXlQb2ludBIeCgVlZGdlcxgEIAMoCzIPLm1lZGlhcGlwZS5FZGdl",
            "IjAKCVNrZWxldG9ucxIjCgZvYmplY3QYASADKAsyEy5tZWRpYXBpcGUuU2tl",
            "bGV0b25CI6oCIE1lZGlhcGlwZS5OZXQuRnJhbWV3b3JrLlByb3RvYnVmYgZw",
            "cm90bzM="));
      // The empty array means no other proto files are imported. The type infos pair with the
      // descriptor's messages by position, and each property-name list follows field order. Object
      // also registers its nested enums Type and Method.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.KeyPoint), global::Mediapipe.Net.Framework.Protobuf.KeyPoint.Parser, new[]{ "X", "Y", "Z", "ConfidenceRadius", "Name", "Hidden" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.Object), global::Mediapipe.Net.Framework.Protobuf.Object.Parser, new[]{ "Id", "Category", "Type", "Rotation", "Translation", "Scale", "Keypoints", "Method" }, null, new[]{ typeof(global::Mediapipe.Net.Framework.Protobuf.Object.Types.Type), typeof(global::Mediapipe.Net.Framework.Protobuf.Object.Types.Method) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.Edge), global::Mediapipe.Net.Framework.Protobuf.Edge.Parser, new[]{ "Source", "Sink" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.Skeleton), global::Mediapipe.Net.Framework.Protobuf.Skeleton.Parser, new[]{ "ReferenceKeypoint", "Category", "Keypoints", "Edges" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.Skeletons), global::Mediapipe.Net.Framework.Protobuf.Skeletons.Parser, new[]{ "Object" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
