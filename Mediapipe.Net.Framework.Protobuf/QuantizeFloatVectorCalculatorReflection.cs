/*
 * Builds the protobuf file descriptor for the quantize-float-vector calculator options message in
 * the static constructor and exposes it through Descriptor. The embedded descriptor bytes are
 * linked against the calculator descriptor, which is resolved first. The options type, its parser,
 * its two property names and its extension are registered with the descriptor.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mediapipe.Net.Framework.Protobuf {

public static class QuantizeFloatVectorCalculatorReflection {
  #region Static variables
  /// <summary>
  /// Assigned only by the static constructor; Descriptor returns it unchanged.
  /// </summary>
  private static pbr::FileDescriptor descriptor;
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }

  static QuantizeFloatVectorCalculatorReflection() {
    // The concatenated base64 pieces form one serialized descriptor, decoded here into bytes.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CkFtZWRpYXBpcGUvY2FsY3VsYXRvcnMvY29yZS9xdWFudGl6ZV9mbG9hdF92",
          "ZWN0b3JfY2FsY3VsYXRvci5wcm90bxIJbWVkaWFwaXBlGiRtZWRpYXBpcGUv",
          "ZnJhbWV3b3JrL2NhbGN1bGF0b3IucHJvdG8ivwEKJFF1YW50aXplRmxvYXRW",
          "ZWN0b3JDYWxjdWxhdG9yT3B0aW9ucxIbChNtYXhfcXVhbnRpemVkX3ZhbHVl",
          "GAEgASgCEhsKE21pbl9xdWFudGl6ZWRfdmFsdWUYAiABKAIyXQoDZXh0Ehwu",
          "bWVkaWFwaXBlLkNhbGN1bGF0b3JPcHRpb25zGP3u83sgASgLMi8ubWVkaWFw",
          "aXBlLlF1YW50aXplRmxvYXRWZWN0b3JDYWxjdWxhdG9yT3B0aW9uc0IjqgIg",
          "TWVkaWFwaXBlLk5ldC5GcmFtZXdvcmsuUHJvdG9idWY="));
    // The property names are matched in order to the message's fields as declared in the
    // descriptor data.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::Mediapipe.Net.Framework.Protobuf.CalculatorReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.QuantizeFloatVectorCalculatorOptions), global::Mediapipe.Net.Framework.Protobuf.QuantizeFloatVectorCalculatorOptions.Parser, new[]{ "MaxQuantizedValue", "MinQuantizedValue" }, null, null, new pb::Extension[] { global::Mediapipe.Net.Framework.Protobuf.QuantizeFloatVectorCalculatorOptions.Extensions.Ext }, null)
        }));
  }
  #endregion

}

}
#endregion Designer generated code
