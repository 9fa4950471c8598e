/*
 * Defines protobuf reflection metadata for a camera-parameters message, along with that message's
 * parser accessor and its two nested enums. The static constructor of the reflection class decodes
 * an embedded serialized file descriptor. It then binds that descriptor to CameraParametersProto,
 * its parser, six property names and both enum types. The Descriptor property returns the result,
 * which is built once, the first time the reflection class is used.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mediapipe.Net.Framework.Protobuf {

  /// <summary>Holder for reflection information generated from the camera parameters definition.</summary>
  public static class CameraParametersReflection {

    #region Descriptor
    /// <summary>File descriptor for the camera parameters definition.</summary>
    public static pbr::FileDescriptor Descriptor {
      // The runtime runs the static constructor before this getter's first call, so callers
      // receive the descriptor that constructor built.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor below.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static CameraParametersReflection() {
      // The serialized descriptor arrives as Base64 split into several string pieces, which Concat
      // joins before the whole text is decoded into bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cj9tZWRpYXBpcGUvbW9kdWxlcy9vYmplY3Ryb24vY2FsY3VsYXRvcnMvY2Ft",
            "ZXJhX3BhcmFtZXRlcnMucHJvdG8SCW1lZGlhcGlwZSLnAwoVQ2FtZXJhUGFy",
            "YW1ldGVyc1Byb3RvEiAKE2hlaWdodF9hYm92ZV9ncm91bmQYASABKAI6AzEw",
            "MBIeCg5wb3J0cmFpdF93aWR0aBgCIAEoAjoGMS4wMTAzEh8KD3BvcnRyYWl0",
            "X2hlaWdodBgDIAEoAjoGMS4zNDM1EmIKEWltYWdlX29yaWVudGF0aW9uGAQg",
            "ASgOMjEubWVkaWFwaXBlLkNhbWVyYVBhcmFtZXRlcnNQcm90by5JbWFnZU9y",
            "aWVudGF0aW9uOhRQT1JUUkFJVF9PUklFTlRBVElPThJWCg9wcm9qZWN0aW9u",
            "X21vZGUYBSABKA4yLy5tZWRpYXBpcGUuQ2FtZXJhUGFyYW1ldGVyc1Byb3Rv",
            "LlByb2plY3Rpb25Nb2RlOgxHUk9VTkRfUExBTkUSJQoYcHJvamVjdGlvbl9z",
            "cGhlcmVfcmFkaXVzGAYgASgCOgMxMDAiRwoQSW1hZ2VPcmllbnRhdGlvbhIY",
            "ChRQT1JUUkFJVF9PUklFTlRBVElPThAAEhkKFUxBTkRTQ0FQRV9PUklFTlRB",
            "VElPThABIj8KDlByb2plY3Rpb25Nb2RlEg8KC1VOU1BFQ0lGSUVEEAASEAoM",
            "R1JPVU5EX1BMQU5FEAESCgoGU1BIRVJFEAJCI6oCIE1lZGlhcGlwZS5OZXQu",
            "RnJhbWV3b3JrLlByb3RvYnVm"));
      // The empty array means this descriptor depends on no other descriptor files. The type info
      // pairs the message class and its parser with the six property names and the two nested enum
      // types, ImageOrientation before ProjectionMode.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.CameraParametersProto), global::Mediapipe.Net.Framework.Protobuf.CameraParametersProto.Parser, new[]{ "HeightAboveGround", "PortraitWidth", "PortraitHeight", "ImageOrientation", "ProjectionMode", "ProjectionSphereRadius" }, null, new[]{ typeof(global::Mediapipe.Net.Framework.Protobuf.CameraParametersProto.Types.ImageOrientation), typeof(global::Mediapipe.Net.Framework.Protobuf.CameraParametersProto.Types.ProjectionMode) }, null, null)
          }));
    }
    #endregion

  }
  #region Messages

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class CameraParametersProto : pb::IMessage<CameraParametersProto>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The reflection class also hands this shared parser to the runtime through its type info.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CameraParametersProto> Parser { get { return _parser; } }
    
    #region Nested types
    /// <summary>Container for nested types declared in the CameraParametersProto message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static partial class Types {
      /// <summary>
      /// The orientation of images acquired by the camera.
      /// </summary>
      public enum ImageOrientation {
        /// <summary>
        /// These numbers are the values written to the wire, so changing them alters how already
        /// stored messages decode.
        /// </summary>
        PORTRAIT_ORIENTATION = 0,
        LANDSCAPE_ORIENTATION = 1,
      }
      /// <summary>
      /// Different models for projecting a 3D surface to an image.
      /// </summary>
      public enum ProjectionMode {
        /// <summary>
        /// Not specified
        /// </summary>
        UNSPECIFIED = 0,
        /// <summary>
        /// As with the orientation enum, these numbers are wire values and must stay stable.
        /// </summary>
        GROUND_PLANE = 1,
        SPHERE = 2,
      }
    }
    #endregion
  }
  #endregion

}

#endregion
