/*
 * Pairs a name with a guid string for display and comparison; equality and hashing use only Guid,
 * so entries with the same Guid but different names count as equal.
 */
using System;

namespace WelroNor.CommonControls.DTO
{
    public class EntryGuidAndName : IEquatable<EntryGuidAndName>
    {
        public string Guid { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return Name + " - " + Guid;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as EntryGuidAndName);
        }

        public bool Equals(EntryGuidAndName other)
        {
            return other != null && Guid == other.Guid;
        }

        public override int GetHashCode()
        {
            // A null Guid hashes to 0, which stays consistent with Equals because two null Guids
            // compare equal there.
            return Guid?.GetHashCode() ?? 0;
        }
    }
}
