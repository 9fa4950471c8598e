/*
 * Builds the protobuf file descriptor for the graph profile calculator options once, in the static
 * constructor, from an embedded Base64-encoded serialized descriptor, and exposes it through
 * Descriptor. The descriptor is linked to the calculator descriptor it depends on, and to the CLR
 * type GraphProfileCalculatorOptions with its parser, ProfileInterval property and Ext extension.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mediapipe.Net.Framework.Protobuf {

  /// <summary>Holder for reflection information generated from mediapipe/calculators/core/graph_profile_calculator.proto</summary>
  public static class GraphProfileCalculatorReflection {
    #region Static variables
    /// <summary>
    /// Assigned only in the static constructor and never changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    #endregion
    #region Static constructor
    public static pbr::FileDescriptor Descriptor => descriptor;

    /// <summary>
    /// Runs before the first access to Descriptor and reads CalculatorReflection.Descriptor first,
    /// because that descriptor is passed in as a dependency.
    /// </summary>
    static GraphProfileCalculatorReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CjltZWRpYXBpcGUvY2FsY3VsYXRvcnMvY29yZS9ncmFwaF9wcm9maWxlX2Nh",
            "bGN1bGF0b3IucHJvdG8SCW1lZGlhcGlwZRokbWVkaWFwaXBlL2ZyYW1ld29y",
            "ay9jYWxjdWxhdG9yLnByb3RvIpsBCh1HcmFwaFByb2ZpbGVDYWxjdWxhdG9y",
            "T3B0aW9ucxIhChBwcm9maWxlX2ludGVydmFsGAEgASgDOgcxMDAwMDAwMlcK",
            "A2V4dBIcLm1lZGlhcGlwZS5DYWxjdWxhdG9yT3B0aW9ucxjXp52vASABKAsy",
            "KC5tZWRpYXBpcGUuR3JhcGhQcm9maWxlQ2FsY3VsYXRvck9wdGlvbnNCI6oC",
            "IE1lZGlhcGlwZS5OZXQuRnJhbWV3b3JrLlByb3RvYnVm"));
      // The property-name array maps by position to the message's fields, so its order must match
      // the serialized descriptor.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Mediapipe.Net.Framework.Protobuf.CalculatorReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.GraphProfileCalculatorOptions), global::Mediapipe.Net.Framework.Protobuf.GraphProfileCalculatorOptions.Parser, new[]{ "ProfileInterval" }, null, null, new pb::Extension[] { global::Mediapipe.Net.Framework.Protobuf.GraphProfileCalculatorOptions.Extensions.Ext }, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
