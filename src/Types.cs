/*
 * Numeric value holders for unsigned 8-bit and 64-bit integers, each keeping one number and a tag.
 * SetValue turns a boxed object into the stored number. Copy duplicates the value and tag into a
 * new holder. Merge takes another holder's tag and value by switching on its kind, so any numeric
 * holder can feed either type. A static text slot and an abstract base for holders that carry no
 * value follow.
 */
using System;

// Unsigned 8-bit integer
sealed class ByteValue : ValueHolder // uint8
{
    private byte value;

    public byte Value()
    {
        return value;
    }

    public void Value(byte a)
    {
        value = a;
    }

    public override ValueHolder Copy()
    {
        var copy = new ByteValue();
        copy.Value(value);
        // The tag is carried over with the value, so the copy answers GetTag the same way as the
        // original.
        copy.SetTag(GetTag());
        return copy;
    }

    public override object GetBoxedValue()
    {
        return Value();
    }

    public override void SetValue(object obj)
    {
        // Each test matches only the exact boxed type, so a boxed int never takes the long branch.
        // Integer casts keep the low 8 bits in an unchecked context, so int 300 gives 44 and -1
        // gives 255. Anything else, including a boxed byte, goes to Convert.ToByte, which throws
        // OverflowException for out-of-range numbers and returns 0 for null.
        if      (obj is short) Value((byte)(short)obj);
        else if (obj is int)   Value((byte)(int)obj);
        else if (obj is long)  Value((byte)(long)obj);
        else if (obj is ushort) Value((byte)(ushort)obj);
        else if (obj is uint) Value((byte)(uint)obj);
        else if (obj is ulong) Value((byte)(ulong)obj);
        else if (obj is float) Value((byte)(float)obj);
        else if (obj is double) Value((byte)(double)obj);
        else Value(System.Convert.ToByte(obj));
    }

    public override ValueKind GetKind()
    {
        return ValueKind.Byte;
    }

    public override ValueHolder Merge(ValueHolder source)
    {
        // The tag is taken before the kind is checked, so a source of an unsupported kind still
        // replaces this holder's tag before the exception is thrown.
        SetTag(source.GetTag());
        switch (source.GetKind())
        {
            case ValueKind.Bool:
                {
                    // Bool, BoolValue and Constant sources go through Convert.ToByte rather than a
                    // cast, so Convert's rules apply instead of truncation.
                    Value(System.Convert.ToByte(((BoolHolder)source).GetValue()));
                    break;
                }

            case ValueKind.Byte:
                {
                    Value(((ByteValue)source).Value());
                    break;
                }

            case ValueKind.Short:
                {
                    // Integer sources are cast straight to byte and keep only their low 8 bits, so
                    // a short of 513 becomes 1.
                    Value((byte)((ShortVariant)source).GetShortValue());
                    break;
                }

            case ValueKind.Integer:
                {
                    Value((byte)((IntegerValue)source).GetValue());
                    break;
                }

            case ValueKind.Int64:
                {
                    Value((byte)((Int64Value)source).GetLongValue());
                    break;
                }

            case ValueKind.Single:
                {
                    // Floating sources drop their fraction toward zero, so 3.7 becomes 3.
                    Value((byte)((SingleValue)source).GetValue());
                    break;
                }

            case ValueKind.BoolValue:
                {
                    Value(System.Convert.ToByte(((BoolValue)source).GetValue()));
                    break;
                }

            case ValueKind.Double:
                {
                    Value((byte)((DoubleHolder)source).GetValue());
                    break;
                }

            case ValueKind.Float:
                {
                    Value((byte)((FloatHolder)source).GetValue());
                    break;
                }

            case ValueKind.IntPtr:
                {
                    Value((byte)(int)((IntPtrValue)source).GetValue());
                    break;
                }

            case ValueKind.UIntPtr:
                {
                    Value((byte)(uint)((UIntPtrValue)source).GetValue());
                    break;
                }

            case ValueKind.SByte:
                {
                    Value((byte)((SByteBox)source).GetValue());
                    break;
                }

            case ValueKind.NativeInt:
                {
                    Value((byte)((NativeIntValue)source).GetValue());
                    break;
                }

            case ValueKind.ULong:
                {
                    Value((byte)((ULongValue)source).Value());
                    break;
                }

            case ValueKind.Constant:
                {
                    Value(System.Convert.ToByte(((ConstantCell)source).GetValue()));
                    break;
                }

            // Non-numeric kinds and any kind not listed end here; the value is left unchanged but
            // the tag has already been replaced.
            case ValueKind.Void:
            case ValueKind.String:
            case ValueKind.Array:
            case ValueKind.Pointer:
            case ValueKind.Struct:
            case ValueKind.Class:
            case ValueKind.Function:
            case ValueKind.Object:
            default:
                {
                    throw new ArgumentOutOfRangeException();
                }
        }

        // Returns this holder, not a new one, so the caller's reference now carries the merged
        // value.
        return this;
    }
}

// Unsigned 64-bit integer
sealed class ULongValue : ValueHolder // uint64
{
    private ulong value;

    public ulong Value()
    {
        return value;
    }

    public void Value(ulong a)
    {
        value = a;
    }

    public override object GetBoxedValue()
    {
        return Value();
    }

    public override void SetValue(object obj)
    {
        // Signed sources are reinterpreted as unsigned, so int -1 becomes 18446744073709551615.
        // Ushort, uint, ulong and other types fall through to Convert.ToUInt64, which keeps their
        // value and throws OverflowException for a negative value.
        if      (obj is short) Value((ulong)(short)obj);
        else if (obj is int)   Value((ulong)(int)obj);
        else if (obj is long)  Value((ulong)(long)obj);
        else if (obj is float) Value((ulong)(float)obj);
        else if (obj is double) Value((ulong)(double)obj);
        else Value(System.Convert.ToUInt64(obj));
    }

    public override ValueHolder Copy()
    {
        var copy = new ULongValue();
        copy.Value(value);
        copy.SetTag(GetTag());
        return copy;
    }

    public override ValueKind GetKind()
    {
        return ValueKind.ULong;
    }

    public override ValueHolder Merge(ValueHolder source)
    {
        // As in ByteValue.Merge, the tag changes even when the kind below is rejected.
        SetTag(source.GetTag());
        switch (source.GetKind())
        {
            case ValueKind.Bool:
                {
                    // A bool source is first converted to byte and then widened, so it yields the
                    // same number ByteValue.Merge would store.
                    Value(System.Convert.ToByte(((BoolHolder)source).GetValue()));
                    break;
                }

            case ValueKind.Byte:
                {
                    Value(((ByteValue)source).Value());
                    break;
                }

            case ValueKind.Short:
                {
                    Value((ulong)((ShortVariant)source).GetShortValue());
                    break;
                }

            case ValueKind.Integer:
                {
                    Value((ulong)((IntegerValue)source).GetValue());
                    break;
                }

            case ValueKind.Single:
                {
                    Value((ulong)((SingleValue)source).GetValue());
                    break;
                }

            case ValueKind.SByte:
                {
                    Value((ulong)((SByteBox)source).GetValue());
                    break;
                }

            case ValueKind.NativeInt:
                {
                    Value((ulong)((NativeIntValue)source).GetValue());
                    break;
                }

            case ValueKind.Int64:
                {
                    // Negative 64-bit values wrap, so -5 becomes 18446744073709551611.
                    Value((ulong)((Int64Value)source).GetLongValue());
                    break;
                }

            case ValueKind.ULong:
                {
                    Value(((ULongValue)source).Value());
                    break;
                }

            case ValueKind.BoolValue:
                {
                    Value(System.Convert.ToUInt64(((BoolValue)source).GetValue()));
                    break;
                }

            case ValueKind.Constant:
                {
                    Value(System.Convert.ToUInt64(((ConstantCell)source).GetValue()));
                    break;
                }

            case ValueKind.IntPtr:
                {
                    Value((ulong)(long)((IntPtrValue)source).GetValue());
                    break;
                }

            case ValueKind.UIntPtr:
                {
                    Value(((UIntPtrValue)source).GetValue());
                    break;
                }

            case ValueKind.Float:
                {
                    Value((ulong)((FloatHolder)source).GetValue());
                    break;
                }

            case ValueKind.Double:
                {
                    Value((ulong)((DoubleHolder)source).GetValue());
                    break;
                }

            case ValueKind.Void:
            case ValueKind.String:
            case ValueKind.Array:
            case ValueKind.Pointer:
            case ValueKind.Struct:
            case ValueKind.Class:
            case ValueKind.Function:
            case ValueKind.Object:
            default:
                {
                    throw new ArgumentOutOfRangeException();
                }
        }

        return this;
    }
}

public static class Resources
{
    /// <summary>
    /// Static, so one string is shared by every caller; it is null until something assigns it.
    /// </summary>
    public static string cachedText;
}

/// <summary>
/// Base for holders that carry no value: reading or writing the boxed value throws
/// InvalidOperationException, while IsEmpty reports true, so callers can test IsEmpty first.
/// </summary>
abstract class EmptyValue : ValueHolder
{
    public override object GetBoxedValue()
    {
        throw new System.InvalidOperationException();
    }

    public override void SetValue(object obj)
    {
        throw new System.InvalidOperationException();
    }

    public override bool IsEmpty()
    {
        return true;
    }
}
