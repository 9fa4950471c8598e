/*
 * Immutable record holding a custom training level's metadata, file paths, landmarks and creation
 * time.
 */
using System;
using System.Collections.Generic;

namespace DormeNex.Models;

public sealed record CustomTrainingLevel(
    string Id,
    string Kind,
    string Title,
    string VideoPath,
    string PosePath,
    IReadOnlyList<string> Landmarks,
    DateTime CreatedAt);
