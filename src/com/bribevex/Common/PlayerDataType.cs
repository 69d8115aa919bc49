/*
 * Declared with the Flags attribute, but defines only Invalid, the zero value.
 */
using System;

namespace com.bribevex.Common
{
    [Flags]
    public enum PlayerDataType
    {
        Invalid = 0x0000,
    }
}
