#pragma warning disable 1591, 0612, 3021, 8981
#region 设计器生成的代码

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mediapipe.Net.Framework.Protobuf {

  #region Reflection
  /// <summary>Holder for reflection information generated from mediapipe/util/tracking/tone_models.proto</summary>
  public static class ToneModelsReflection {

    #region Descriptor
    /// <summary>File descriptor for mediapipe/util/tracking/tone_models.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this runs the static constructor first, so callers always get the built
      // descriptor.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static ToneModelsReflection() {
      // These bytes are a serialized file descriptor. The messages and fields below must agree
      // with it.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiltZWRpYXBpcGUvdXRpbC90cmFja2luZy90b25lX21vZGVscy5wcm90bxIJ",
            "bWVkaWFwaXBlIocBCg1HYWluQmlhc01vZGVsEhIKB2dhaW5fYzEYASABKAI6",
            "ATESEgoHYmlhc19jMRgCIAEoAjoBMBISCgdnYWluX2MyGAMgASgCOgExEhIK",
            "B2JpYXNfYzIYBCABKAI6ATASEgoHZ2Fpbl9jMxgFIAEoAjoBMRISCgdiaWFz",
            "X2MzGAYgASgCOgEwIj8KFE1peHR1cmVHYWluQmlhc01vZGVsEicKBW1vZGVs",
            "GAEgAygLMhgubWVkaWFwaXBlLkdhaW5CaWFzTW9kZWwi3QEKD0FmZmluZVRv",
            "bmVNb2RlbBIPCgRnXzAwGAEgASgCOgExEg8KBGdfMDEYAiABKAI6ATASDwoE",
            "Z18wMhgDIAEoAjoBMBIPCgRnXzAzGAQgASgCOgEwEg8KBGdfMTAYBSABKAI6",
            "ATASDwoEZ18xMRgGIAEoAjoBMRIPCgRnXzEyGAcgASgCOgEwEg8KBGdfMTMY",
            "CCABKAI6ATASDwoEZ18yMBgJIAEoAjoBMBIPCgRnXzIxGAogASgCOgEwEg8K",
            "BGdfMjIYCyABKAI6ATESDwoEZ18yMxgMIAEoAjoBMCJDChZNaXh0dXJlQWZm",
            "aW5lVG9uZU1vZGVsEikKBW1vZGVsGAEgAygLMhoubWVkaWFwaXBlLkFmZmlu",
            "ZVRvbmVNb2RlbEIjqgIgTWVkaWFwaXBlLk5ldC5GcmFtZXdvcmsuUHJvdG9i",
            "dWY="));
      // The empty array means this file depends on no other descriptors. The type entries must
      // follow the message order in descriptorData, and each name list must follow its message's
      // field order. A mismatch binds reflection to the wrong property.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.GainBiasModel), global::Mediapipe.Net.Framework.Protobuf.GainBiasModel.Parser, new[]{ "GainC1", "BiasC1", "GainC2", "BiasC2", "GainC3", "BiasC3" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.MixtureGainBiasModel), global::Mediapipe.Net.Framework.Protobuf.MixtureGainBiasModel.Parser, new[]{ "Model" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.AffineToneModel), global::Mediapipe.Net.Framework.Protobuf.AffineToneModel.Parser, new[]{ "G00", "G01", "G02", "G03", "G10", "G11", "G12", "G13", "G20", "G21", "G22", "G23" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.MixtureAffineToneModel), global::Mediapipe.Net.Framework.Protobuf.MixtureAffineToneModel.Parser, new[]{ "Model" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #endregion

  #region Messages
  public sealed partial class GainBiasModel : pb::IMessage<GainBiasModel> {
    /// <param name="other">The message to copy from.</param>
    public GainBiasModel(GainBiasModel other) : this() {
      // Presence bits are copied along with the raw fields. A field cleared in the source stays
      // unset in the copy, even though its old stored value comes across too.
      _hasBits0 = other._hasBits0;
      gainC1_ = other.gainC1_;
      biasC1_ = other.biasC1_;
      gainC2_ = other.gainC2_;
      biasC2_ = other.biasC2_;
      gainC3_ = other.gainC3_;
      biasC3_ = other.biasC3_;
    }

    public float GainC1 {
      // An unset field reads back as the default constant, not the stored field, so a cleared or
      // never-written value never leaks out. Reading does not set the has-bit.
      get { return HasGainC1 ? gainC1_ : _GainBiasModel_Default_gain_c1; }
      set {
        // Any assignment sets bit 1u, even one equal to the default, so the field then counts as
        // present.
        _hasBits0 |= 1u;
        gainC1_ = value;
      }
    }

    /// <summary>Gets whether the "bias_c1" field is set</summary>
    public bool HasBiasC1 {
      get { return (_hasBits0 & 2u) != 0; }
    }
    /// <summary>Clears the value of the "bias_c1" field</summary>
    public void ClearBiasC1() {
      // Clearing drops only the has-bit. biasC1_ keeps its old value, but nothing reads it until
      // the field is set again.
      _hasBits0 &= ~2u;
    }

    public float GainC2 {
      get { return HasGainC2 ? gainC2_ : _GainBiasModel_Default_gain_c2; }
      set {
        _hasBits0 |= 4u;
        gainC2_ = value;
      }
    }

    /// <summary>Gets whether the "gain_c2" field is set</summary>
    public bool HasGainC2 {
      get { return (_hasBits0 & 4u) != 0; }
    }
    /// <summary>Clears the value of the "gain_c2" field</summary>
    public void ClearGainC2() {
      _hasBits0 &= ~4u;
    }

    /// <summary>Gets whether the "bias_c2" field is set</summary>
    public bool HasBiasC2 {
      get { return (_hasBits0 & 8u) != 0; }
    }
    /// <summary>Clears the value of the "bias_c2" field</summary>
    public void ClearBiasC2() {
      _hasBits0 &= ~8u;
    }

    public float GainC3 {
      get { return HasGainC3 ? gainC3_ : _GainBiasModel_Default_gain_c3; }
      set {
        _hasBits0 |= 16u;
        gainC3_ = value;
      }
    }

    /// <summary>Gets whether the "gain_c3" field is set</summary>
    public bool HasGainC3 {
      get { return (_hasBits0 & 16u) != 0; }
    }
    /// <summary>Clears the value of the "gain_c3" field</summary>
    public void ClearGainC3() {
      _hasBits0 &= ~16u;
    }

    /// <summary>Gets whether the "bias_c3" field is set</summary>
    public bool HasBiasC3 {
      // GainBiasModel uses bits 1u to 32u, one per field in field order, from gain_c1 to bias_c3.
      // A new field must take the next unused power of two.
      get { return (_hasBits0 & 32u) != 0; }
    }
    /// <summary>Clears the value of the "bias_c3" field</summary>
    public void ClearBiasC3() {
      _hasBits0 &= ~32u;
    }
  }

  ///Mixture model for (axis-aligned) gain-bias model.
  public sealed partial class MixtureGainBiasModel : pb::IMessage<MixtureGainBiasModel> {
    public MixtureGainBiasModel(MixtureGainBiasModel other) : this() {
      // The list is cloned rather than shared, so adding or removing models on the copy leaves the
      // source unchanged.
      model_ = other.model_.Clone();
    }
  }

  public sealed partial class AffineToneModel : pb::IMessage<AffineToneModel> {
    /// <param name="other">The message to copy from.</param>
    public AffineToneModel(AffineToneModel other) : this() {
      // Copies the has-bits with the raw values, the same way the GainBiasModel copy does.
      _hasBits0 = other._hasBits0;
      g00_ = other.g00_;
      g01_ = other.g01_;
      g02_ = other.g02_;
      g03_ = other.g03_;
      g10_ = other.g10_;
      g11_ = other.g11_;
      g12_ = other.g12_;
      g13_ = other.g13_;
      g20_ = other.g20_;
      g21_ = other.g21_;
      g22_ = other.g22_;
      g23_ = other.g23_;
    }

    public float G00 {
      // Uses the same default-on-unset rule as GainBiasModel.GainC1.
      get { return HasG00 ? g00_ : _AffineToneModel_Default_g_00; }
      set {
        _hasBits0 |= 1u;
        g00_ = value;
      }
    }

    /// <summary>Gets whether the "g_00" field is set</summary>
    public bool HasG00 {
      // Each of the twelve fields owns one bit, in field order: 1u for g_00 up to 2048u for g_23.
      // That leaves room in the same uint for more fields.
      get { return (_hasBits0 & 1u) != 0; }
    }
    /// <summary>Clears the value of the "g_00" field</summary>
    public void ClearG00() {
      _hasBits0 &= ~1u;
    }

    /// <summary>Gets whether the "g_01" field is set</summary>
    public bool HasG01 {
      get { return (_hasBits0 & 2u) != 0; }
    }
    /// <summary>Clears the value of the "g_01" field</summary>
    public void ClearG01() {
      _hasBits0 &= ~2u;
    }

    /// <summary>Gets whether the "g_02" field is set</summary>
    public bool HasG02 {
      get { return (_hasBits0 & 4u) != 0; }
    }
    /// <summary>Clears the value of the "g_02" field</summary>
    public void ClearG02() {
      _hasBits0 &= ~4u;
    }

    /// <summary>Gets whether the "g_03" field is set</summary>
    public bool HasG03 {
      get { return (_hasBits0 & 8u) != 0; }
    }
    /// <summary>Clears the value of the "g_03" field</summary>
    public void ClearG03() {
      _hasBits0 &= ~8u;
    }

    /// <summary>Gets whether the "g_10" field is set</summary>
    public bool HasG10 {
      get { return (_hasBits0 & 16u) != 0; }
    }
    /// <summary>Clears the value of the "g_10" field</summary>
    public void ClearG10() {
      _hasBits0 &= ~16u;
    }

    public float G11 {
      get { return HasG11 ? g11_ : _AffineToneModel_Default_g_11; }
      set {
        // g_11 is the sixth field, so it owns bit 32u.
        _hasBits0 |= 32u;
        g11_ = value;
      }
    }

    /// <summary>Gets whether the "g_11" field is set</summary>
    public bool HasG11 {
      get { return (_hasBits0 & 32u) != 0; }
    }
    /// <summary>Clears the value of the "g_11" field</summary>
    public void ClearG11() {
      _hasBits0 &= ~32u;
    }

    /// <summary>Gets whether the "g_12" field is set</summary>
    public bool HasG12 {
      get { return (_hasBits0 & 64u) != 0; }
    }
    /// <summary>Clears the value of the "g_12" field</summary>
    public void ClearG12() {
      _hasBits0 &= ~64u;
    }

    /// <summary>Gets whether the "g_13" field is set</summary>
    public bool HasG13 {
      get { return (_hasBits0 & 128u) != 0; }
    }
    /// <summary>Clears the value of the "g_13" field</summary>
    public void ClearG13() {
      _hasBits0 &= ~128u;
    }

    /// <summary>Gets whether the "g_20" field is set</summary>
    public bool HasG20 {
      get { return (_hasBits0 & 256u) != 0; }
    }
    /// <summary>Clears the value of the "g_20" field</summary>
    public void ClearG20() {
      _hasBits0 &= ~256u;
    }

    /// <summary>Gets whether the "g_21" field is set</summary>
    public bool HasG21 {
      get { return (_hasBits0 & 512u) != 0; }
    }
    /// <summary>Clears the value of the "g_21" field</summary>
    public void ClearG21() {
      _hasBits0 &= ~512u;
    }

    /// <summary>Gets whether the "g_22" field is set</summary>
    public bool HasG22 {
      get { return (_hasBits0 & 1024u) != 0; }
    }
    /// <summary>Clears the value of the "g_22" field</summary>
    public void ClearG22() {
      _hasBits0 &= ~1024u;
    }

    /// <summary>Gets whether the "g_23" field is set</summary>
    public bool HasG23 {
      get { return (_hasBits0 & 2048u) != 0; }
    }
    /// <summary>Clears the value of the "g_23" field</summary>
    public void ClearG23() {
      _hasBits0 &= ~2048u;
    }
  }

  ///Mixture model for affine tone model.
  public sealed partial class MixtureAffineToneModel : pb::IMessage<MixtureAffineToneModel> {
    public MixtureAffineToneModel(MixtureAffineToneModel other) : this() {
      // The list is cloned rather than shared, as in MixtureGainBiasModel.
      model_ = other.model_.Clone();
    }
  }

  #endregion

}

#endregion Designer generated code
