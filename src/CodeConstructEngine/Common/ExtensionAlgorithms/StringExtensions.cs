/*
 * Extension for ordinal case-insensitive equality, where two nulls compare equal and a null never
 * equals a non-null string.
 */
using System;

namespace Enterprise.Common.ExtensionAlgorithms
{
    public static class StringExtensions
    {
        public static bool EqualsIgnoreCase(this string value, string other) =>
            string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
    }
}
