/*
 * Defines a protobuf message with one optional nested Environment message, and the reflection
 * class that builds the file descriptor for it and registers the message as an extension of
 * CalculatorOptions. The reflection class's static constructor decodes the embedded descriptor
 * bytes and links them to the CalculatorOptions and Environment descriptors; the message's
 * Descriptor property then reads MessageTypes[0] from the result. Writing goes from WriteTo to
 * InternalWriteTo, and parsing from MergeFrom(CodedInputStream) to InternalMergeFrom.
 * CalculateSize must count exactly the bytes that InternalWriteTo emits. Fields that the parser
 * does not recognize are kept in _unknownFields and carried through cloning, merging, equality,
 * hashing and output.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mediapipe.Net.Framework.Protobuf {

public static class EnvGeneratorCalculatorReflection {
  #region Descriptor
  /// <summary>File descriptor for mediapipe/modules/face_geometry/env_generator_calculator.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned once, in the static constructor, before any caller can read Descriptor.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static EnvGeneratorCalculatorReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Cj5tZWRpYXBpcGUvbW9kdWxlcy9mYWNlX2dlb21ldHJ5L2Vudl9nZW5lcmF0",
          "b3JfY2FsY3VsYXRvci5wcm90bxIJbWVkaWFwaXBlGixtZWRpYXBpcGUvZnJh",
          "bWV3b3JrL2NhbGN1bGF0b3Jfb3B0aW9ucy5wcm90bxo4bWVkaWFwaXBlL21v",
          "ZHVsZXMvZmFjZV9nZW9tZXRyeS9wcm90b3MvZW52aXJvbm1lbnQucHJvdG8i",
          "ywEKKUZhY2VHZW9tZXRyeUVudkdlbmVyYXRvckNhbGN1bGF0b3JPcHRpb25z",
          "EjkKC2Vudmlyb25tZW50GAEgASgLMiQubWVkaWFwaXBlLmZhY2VfZ2VvbWV0",
          "cnkuRW52aXJvbm1lbnQyYwoDZXh0EhwubWVkaWFwaXBlLkNhbGN1bGF0b3JP",
          "cHRpb25zGPLZrJoBIAEoCzI0Lm1lZGlhcGlwZS5GYWNlR2VvbWV0cnlFbnZH",
          "ZW5lcmF0b3JDYWxjdWxhdG9yT3B0aW9uc0IjqgIgTWVkaWFwaXBlLk5ldC5G",
          "cmFtZXdvcmsuUHJvdG9idWY="));
    // The names in the property array must match the C# property names, because reflection-based
    // access looks up the field accessors by these names. The Extension array registers Ext with
    // the descriptor.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::Mediapipe.Net.Framework.Protobuf.CalculatorOptionsReflection.Descriptor, global::Mediapipe.FaceGeometry.EnvironmentReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.FaceGeometryEnvGeneratorCalculatorOptions), global::Mediapipe.Net.Framework.Protobuf.FaceGeometryEnvGeneratorCalculatorOptions.Parser, new[]{ "Environment" }, null, null, new pb::Extension[] { global::Mediapipe.Net.Framework.Protobuf.FaceGeometryEnvGeneratorCalculatorOptions.Extensions.Ext }, null)
        }));
  }
  #endregion
}
#region Messages
public sealed class FaceGeometryEnvGeneratorCalculatorOptions : pb::IMessage<FaceGeometryEnvGeneratorCalculatorOptions>
    , pb::IBufferMessage
{
  /// <summary>
  /// One shared parser whose factory builds an empty instance, and parsing then merges into that
  /// instance.
  /// </summary>
  private static readonly pb::MessageParser<FaceGeometryEnvGeneratorCalculatorOptions> _parser = new pb::MessageParser<FaceGeometryEnvGeneratorCalculatorOptions>(() => new FaceGeometryEnvGeneratorCalculatorOptions());
  /// <summary>
  /// Stays null until an unknown field is read or merged in, so every use below checks it for null
  /// first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<FaceGeometryEnvGeneratorCalculatorOptions> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 is correct because the descriptor lists exactly one message type, in the one-entry
    // GeneratedClrTypeInfo array above.
    get { return global::Mediapipe.Net.Framework.Protobuf.EnvGeneratorCalculatorReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public FaceGeometryEnvGeneratorCalculatorOptions() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public FaceGeometryEnvGeneratorCalculatorOptions(FaceGeometryEnvGeneratorCalculatorOptions other) : this() {
    // Makes a deep copy: the nested Environment is cloned, so later changes to the copy do not
    // reach the original.
    environment_ = other.environment_ != null ? other.environment_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public FaceGeometryEnvGeneratorCalculatorOptions Clone() {
    return new FaceGeometryEnvGeneratorCalculatorOptions(this);
  }

  /// <summary>Field number for the "environment" field.</summary>
  public const int EnvironmentFieldNumber = 1;
  /// <summary>
  /// Null means the field is unset. The getter returns null rather than a default instance.
  /// </summary>
  private global::Mediapipe.FaceGeometry.Environment environment_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Mediapipe.FaceGeometry.Environment Environment {
    get { return environment_; }
    set {
      environment_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as FaceGeometryEnvGeneratorCalculatorOptions);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(FaceGeometryEnvGeneratorCalculatorOptions other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two nulls as equal and otherwise compares the nested messages by value.
    if (!object.Equals(Environment, other.Environment)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // An unset field adds nothing to the hash, so an instance with no Environment and no unknown
    // fields hashes to 1.
    if (environment_ != null) hash ^= Environment.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage calls back into InternalWriteTo below.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (environment_ != null) {
      // Tag 10 is field number 1 shifted left by 3 with wire type 2 (length-delimited). A set but
      // empty Environment still writes this tag followed by a zero length.
      output.WriteRawTag(10);
      output.WriteMessage(Environment);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (environment_ != null) {
      // One byte for tag 10, plus the length prefix and the body. For example, a 5-byte
      // Environment gives 1 + 1 + 5 = 7.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Environment);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(FaceGeometryEnvGeneratorCalculatorOptions other) {
    if (other == null) {
      return;
    }
    if (other.environment_ != null) {
      // Merges into any existing Environment instead of replacing it, and creates one only when it
      // is missing.
      if (environment_ == null) {
        Environment = new global::Mediapipe.FaceGeometry.Environment();
      }
      Environment.MergeFrom(other.Environment);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognized tags are kept rather than dropped, so writing the message out again keeps
          // them.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // When field 1 appears more than once, each occurrence merges into the same Environment,
          // as protobuf specifies for message fields.
          if (environment_ == null) {
            Environment = new global::Mediapipe.FaceGeometry.Environment();
          }
          input.ReadMessage(Environment);
          break;
        }
      }
    }
  }

  #region Extensions
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static class Extensions {
    /// <summary>
    /// Attaches this message to CalculatorOptions under field number 323693810. The codec tag
    /// 2589550482 equals 323693810 × 8 + 2, which is that field number combined with wire type 2.
    /// </summary>
    public static readonly pb::Extension<global::Mediapipe.Net.Framework.Protobuf.CalculatorOptions, global::Mediapipe.Net.Framework.Protobuf.FaceGeometryEnvGeneratorCalculatorOptions> Ext =
      new pb::Extension<global::Mediapipe.Net.Framework.Protobuf.CalculatorOptions, global::Mediapipe.Net.Framework.Protobuf.FaceGeometryEnvGeneratorCalculatorOptions>(323693810, pb::FieldCodec.ForMessage(2589550482, global::Mediapipe.Net.Framework.Protobuf.FaceGeometryEnvGeneratorCalculatorOptions.Parser));
  }
  #endregion

}

#endregion

}

#endregion Designer generated code
