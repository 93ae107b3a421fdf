// Stand-in for the Il2CppDummyDll attributes that mark metadata tokens and field offsets.
using System;

namespace Il2CppDummyDll
{
    [AttributeUsage(AttributeTargets.All)]
    public class TokenAttribute : Attribute
    {
        public string Token { get; set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class FieldOffsetAttribute : Attribute
    {
        public string Offset { get; set; }
    }
}
