/*
 * Maps landmark names from differing pose sources onto one snake_case form that usually ends in
 * "_1", and reduces names to side-free joint types. Normalize first tries a fixed camelCase table.
 * On a miss it cleans the string and matches keyword fragments in a set order. CollisionType
 * builds on Normalize by stripping the side prefix and the "_1" suffix.
 */
using System;
using System.Collections.Generic;

namespace DormeNex.Core.Models;

public static class PoseLandmarkNames
{
    /// <summary>
    /// Lookup ignores case, so "LeftEye" and "lefteye" both give "left_eye_1".
    /// </summary>
    private static readonly IReadOnlyDictionary<string, string> MediaPipeNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
    {
        ["nose"] = "nose",
        ["leftEye"] = "left_eye_1", ["rightEye"] = "right_eye_1",
        ["leftEar"] = "left_ear_1", ["rightEar"] = "right_ear_1",
        ["leftShoulder"] = "left_shoulder_1", ["rightShoulder"] = "right_shoulder_1",
        ["leftElbow"] = "left_elbow_1", ["rightElbow"] = "right_elbow_1",
        ["leftWrist"] = "left_wrist_1", ["rightWrist"] = "right_wrist_1",
        ["leftHip"] = "left_hip_1", ["rightHip"] = "right_hip_1",
        ["leftKnee"] = "left_knee_1", ["rightKnee"] = "right_knee_1",
        ["leftAnkle"] = "left_ankle_1", ["rightAnkle"] = "right_ankle_1"
    };

    public static string Normalize(string raw)
    {
        // Table hits return before any trimming, so a key with stray spaces misses here and goes
        // through the cleanup below.
        if (MediaPipeNames.TryGetValue(raw, out var name)) return name;
        // Trims, turns hyphens and spaces into underscores and lowercases, e.g. "Left-Hand "
        // becomes "left_hand".
        var value = raw.Trim().Replace('-', '_').Replace(' ', '_').ToLowerInvariant();
        // Drops a trailing "_joint" (six characters), so "left_hand_joint" becomes "left_hand".
        if (value.EndsWith("_joint", StringComparison.Ordinal)) value = value[..^6];
        if (value == "neck") return "neck_1";
        // Only a leading "left_" or "right_" is carried into the result; any other name gets no
        // side prefix.
        var prefix = value.StartsWith("left_", StringComparison.Ordinal) ? "left_" : value.StartsWith("right_", StringComparison.Ordinal) ? "right_" : string.Empty;
        // Must precede the "ear" check, since "forearm" contains "ear": "left_forearm" gives
        // "left_elbow_1", not "left_ear_1".
        if (value.Contains("forearm", StringComparison.Ordinal)) return prefix + "elbow_1";
        if (value.Contains("eye", StringComparison.Ordinal)) return prefix + "eye_1";
        if (value.Contains("ear", StringComparison.Ordinal)) return prefix + "ear_1";
        if (value.Contains("hand", StringComparison.Ordinal)) return prefix + "wrist_1";
        // Must precede the "leg" check, since "upleg" contains "leg": "right_upleg" gives
        // "right_hip_1" rather than "right_knee_1".
        if (value.Contains("upleg", StringComparison.Ordinal)) return prefix + "hip_1";
        if (value.Contains("leg", StringComparison.Ordinal)) return prefix + "knee_1";
        if (value.Contains("foot", StringComparison.Ordinal)) return prefix + "ankle_1";
        // Fallback order decides overlapping names; the first listed part found in the value wins.
        foreach (var part in new[] { "wrist", "elbow", "shoulder", "hip", "knee", "ankle" })
        {
            if (value.Contains(part, StringComparison.Ordinal)) return prefix + part + "_1";
        }
        // Unmatched names come back cleaned but without any "_1" suffix, e.g. "nose" stays "nose".
        return value;
    }

    /// <summary>
    /// E.g. "leftShoulder" normalizes to "left_shoulder_1", then loses "left_" and "_1" to give
    /// "shoulder".
    /// </summary>
    public static string CollisionType(string name)
    {
        var value = Normalize(name);
        if (value.StartsWith("left_", StringComparison.Ordinal)) value = value[5..];
        if (value.StartsWith("right_", StringComparison.Ordinal)) value = value[6..];
        // Names without "_1", such as unmatched ones, keep their cleaned text.
        if (value.EndsWith("_1", StringComparison.Ordinal)) value = value[..^2];
        return value;
    }
}
