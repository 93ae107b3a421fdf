/*
 * Lists three target platforms and defines a serializable advertiser ID record that holds an ID
 * string, a display name and an optional flag.
 */
using Il2CppDummyDll;
using UnityEngine;

namespace PririNo
{
    [TokenAttribute(Token="0x2000058")]
    public enum SupportedPlatforms
    {
        [TokenAttribute(Token="0x4000372")]
        Android = 0,
        [TokenAttribute(Token="0x4000373")]
        iOS = 1,
        [TokenAttribute(Token="0x4000374")]
        Windows = 2,
    }

    /// <summary>
    /// Serializable so Unity can store instances inside assets and serialized fields.
    /// </summary>
    [System.SerializableAttribute]
    [TokenAttribute(Token="0x200005A")]
    public class AdvertiserId
    {
        [FieldOffsetAttribute(Offset="0x8")]
        [TokenAttribute(Token="0x400037A")]
        public string id;
        [FieldOffsetAttribute(Offset="0xC")]
        [TokenAttribute(Token="0x400037B")]
        public string displayName;
        /// <summary>
        /// Defaults to false, so the ID counts as required unless this is set.
        /// </summary>
        [FieldOffsetAttribute(Offset="0x10")]
        [TokenAttribute(Token="0x400037C")]
        public bool notRequired;
    }
}
