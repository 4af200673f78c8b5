/*
 * Stores flags of enum T as bits in one int, unboxing each value to int. An enum with another
 * underlying type therefore throws InvalidCastException.
 */
namespace DrabeTia.Core.Data;

using System;

public class Flags<T> where T : Enum
{
    private int _field = 0;

    public int Field
    {
        get => _field;
        set => _field = value;
    }

    public void Set(T someFlagsToSet, bool aState)
    {
        if (aState)
        {
            _field |= (int)(object)someFlagsToSet;
        }
        else
        {
            _field &= ~(int)(object)someFlagsToSet;
        }
    }

    /// <summary>
    /// IsSet requires every requested bit, while IsAnySet requires just one. With Field 0b0101 and
    /// flags 0b0011, IsSet is false and IsAnySet is true. An empty flag value makes IsSet always
    /// true and IsAnySet always false.
    /// </summary>
    public bool IsSet(T someFlagsToRead)
    {
        var flag = (int)(object)someFlagsToRead;
        return (_field & flag) == flag;
    }

    public bool IsAnySet(T someFlagsToRead)
    {
        var flag = (int)(object)someFlagsToRead;
        return (_field & flag) != 0;
    }

    public void Toggle(T someFlagsToToggle)
    {
        _field ^= (int)(object)someFlagsToToggle;
    }
}
