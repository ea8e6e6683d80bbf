using System;

namespace Microsoft.CodeAnalysis;

/// <summary>
/// Marks the type as an attribute, with no members of its own.
/// </summary>
internal sealed class EmbeddedAttribute : Attribute { }
