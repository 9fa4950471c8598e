/*
 * Builds, once, the protobuf file descriptor for the frame-selection messages from an embedded
 * serialized descriptor and exposes it through Descriptor. The static constructor decodes the
 * bytes and links the result to the descriptors of the camera-motion, solution-evaluator and
 * region-flow reflection classes. It also registers four generated message types
 * (FrameSelectionTimestamp, FrameSelectionResult, FrameSelectionCriterion, FrameSelectionOptions)
 * with their parsers and property names. Message classes and callers reach this shared state only
 * through Descriptor.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace Mediapipe.Net.Framework.Protobuf {
    /// <summary>Holder for reflection information generated from mediapipe/util/tracking/frame_selection.proto</summary>
    public static class FrameSelectionReflection {

        #region Descriptor
        /// <summary>File descriptor for mediapipe/util/tracking/frame_selection.proto</summary>
        public static pbr::FileDescriptor Descriptor {
            // The static constructor has finished before this getter first runs, so the field is
            // already set; if construction threw, access fails with a TypeInitializationException
            // instead.
            get { return descriptor; }
        }
        /// <summary>
        /// Assigned only in the static constructor and never changed afterwards.
        /// </summary>
        private static pbr::FileDescriptor descriptor;

        /// <summary>
        /// The runtime runs this once per application domain, before the first access to any static
        /// member.
        /// </summary>
        static FrameSelectionReflection() {
            // The pieces are joined before decoding, so how the text is split across lines does
            // not matter; malformed Base64 would throw FormatException here.
            byte[] descriptorData = global::System.Convert.FromBase64String(
                string.Concat(
                  "Ci1tZWRpYXBpcGUvdXRpbC90cmFja2luZy9mcmFtZV9zZWxlY3Rpb24ucHJv",
                  "dG8SCW1lZGlhcGlwZRorbWVkaWFwaXBlL3V0aWwvdHJhY2tpbmcvY2FtZXJh",
                  "X21vdGlvbi5wcm90bxpAbWVkaWFwaXBlL3V0aWwvdHJhY2tpbmcvZnJhbWVf",
                  "c2VsZWN0aW9uX3NvbHV0aW9uX2V2YWx1YXRvci5wcm90bxopbWVkaWFwaXBl",
                  "L3V0aWwvdHJhY2tpbmcvcmVnaW9uX2Zsb3cucHJvdG8iZQoXRnJhbWVTZWxl",
                  "Y3Rpb25UaW1lc3RhbXASEQoJdGltZXN0YW1wGAEgASgDEhEKCWZyYW1lX2lk",
                  "eBgCIAEoBRIkChhwcm9jZXNzZWRfZnJvbV90aW1lc3RhbXAYAyABKAM6Ai0x",
                  "IsYBChRGcmFtZVNlbGVjdGlvblJlc3VsdBIRCgl0aW1lc3RhbXAYASABKAMS",
                  "EQoJZnJhbWVfaWR4GAIgASgFEi4KDWNhbWVyYV9tb3Rpb24YAyABKAsyFy5t",
                  "ZWRpYXBpcGUuQ2FtZXJhTW90aW9uEjIKCGZlYXR1cmVzGAQgASgLMiAubWVk",
                  "aWFwaXBlLlJlZ2lvbkZsb3dGZWF0dXJlTGlzdBIkChhwcm9jZXNzZWRfZnJv",
                  "bV90aW1lc3RhbXAYBSABKAM6Ai0xItwBChdGcmFtZVNlbGVjdGlvbkNyaXRl",
                  "cmlvbhIYCg1zYW1wbGluZ19yYXRlGAEgASgFOgEwEhwKEGJhbmR3aWR0aF9m",
                  "cmFtZXMYAiABKAI6AjUwEh8KFHNlYXJjaF9yYWRpdXNfZnJhbWVzGAMgASgF",
                  "OgExEkoKEnNvbHV0aW9uX2V2YWx1YXRvchgEIAEoCzIuLm1lZGlhcGlwZS5G",
                  "cmFtZVNlbGVjdGlvblNvbHV0aW9uRXZhbHVhdG9yVHlwZRIcChFtYXhfb3V0",
                  "cHV0X2ZyYW1lcxgFIAEoBToBMCJnChVGcmFtZVNlbGVjdGlvbk9wdGlvbnMS",
                  "NQoJY3JpdGVyaW9uGAEgAygLMiIubWVkaWFwaXBlLkZyYW1lU2VsZWN0aW9u",
                  "Q3JpdGVyaW9uEhcKCmNodW5rX3NpemUYAiABKAU6AzEwMEIjqgIgTWVkaWFw",
                  "aXBlLk5ldC5GcmFtZXdvcmsuUHJvdG9idWY="));
            // Reading each dependency's Descriptor runs that class's static constructor first. In
            // the outer type info, the two nulls mean no top-level enums or extensions. In each
            // message entry, the property-name array must match that message's fields in order,
            // and the four nulls mean no oneofs, nested enums, extensions or nested types.
            descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
                new pbr::FileDescriptor[] { global::Mediapipe.Net.Framework.Protobuf.CameraMotionReflection.Descriptor, global::Mediapipe.Net.Framework.Protobuf.FrameSelectionSolutionEvaluatorReflection.Descriptor, global::Mediapipe.Net.Framework.Protobuf.RegionFlowReflection.Descriptor, },
                new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
                  new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.FrameSelectionTimestamp), global::Mediapipe.Net.Framework.Protobuf.FrameSelectionTimestamp.Parser, new[]{ "Timestamp", "FrameIdx", "ProcessedFromTimestamp" }, null, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.FrameSelectionResult), global::Mediapipe.Net.Framework.Protobuf.FrameSelectionResult.Parser, new[]{ "Timestamp", "FrameIdx", "CameraMotion", "Features", "ProcessedFromTimestamp" }, null, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.FrameSelectionCriterion), global::Mediapipe.Net.Framework.Protobuf.FrameSelectionCriterion.Parser, new[]{ "SamplingRate", "BandwidthFrames", "SearchRadiusFrames", "SolutionEvaluator", "MaxOutputFrames" }, null, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::Mediapipe.Net.Framework.Protobuf.FrameSelectionOptions), global::Mediapipe.Net.Framework.Protobuf.FrameSelectionOptions.Parser, new[]{ "Criterion", "ChunkSize" }, null, null, null, null)
                }));
        }
        #endregion

    }
}
