/*
 * Wraps one native unsigned integer for the value-holder family. Merge converts a source of any
 * numeric, constant or boolean kind into it and throws ArgumentOutOfRangeException for other
 * kinds. Copy duplicates the value and tag.
 */
using System;

internal sealed class UIntPtrValue : ValueHolder {
	private nuint storedValue;
	public nuint GetValue() {
		return storedValue;
	}
	public void SetValue(nuint value) {
		storedValue = value;
	}
	public override ValueHolder Copy() {
		UIntPtrValue cloneObject = new UIntPtrValue();
		cloneObject.SetValue(storedValue);
		cloneObject.SetTag(GetTag());
		return cloneObject;
	}
	public override object GetBoxedValue() {
		return GetValue();
	}
	public override void SetValue(object value) {
		SetValue((nuint) value);
	}
	public override ValueKind GetKind() {
		return ValueKind.UIntPtr;
	}
	public override ValueHolder Merge(ValueHolder source) {
		// The tag is taken before the kind check, so an unsupported source still overwrites it
		// before the throw.
		SetTag(source.GetTag());
		switch (source.GetKind()) {
			default:
				throw new System.ArgumentOutOfRangeException();
			case ValueKind.UIntPtr:
				SetValue(((UIntPtrValue) source).GetValue());
				break;
			case ValueKind.Byte:
				SetValue(((ByteValue) source).Value());
				break;
			case ValueKind.Int32:
				// The int goes through ulong with sign extension, so -1 becomes all bits set and
				// is then cut to pointer width.
				SetValue((nuint) (ulong) ((IntegerValue) source).GetValue());
				break;
			case ValueKind.SByte:
				// Casting to uint first means a negative value such as -1 becomes 4294967295,
				// which then widens to nuint with no further sign extension.
				SetValue((nuint) (uint) ((SByteBox) source).GetValue());
				break;
			case ValueKind.IntPtr:
				SetValue((nuint) (nint) ((IntPtrValue) source).GetValue());
				break;
			case ValueKind.NativeInt:
				SetValue((nuint) ((NativeIntValue) source).GetValue());
				break;
			case ValueKind.Int64:
				SetValue((nuint) (ulong) ((Int64Value) source).GetLongValue());
				break;
			case ValueKind.UInt64:
				SetValue((nuint) ((ULongValue) source).Value());
				break;
			case ValueKind.Constant:
				object constant = ((ConstantCell) source).GetValue();
				// A constant that is already nuint is used directly; otherwise Convert.ToUInt64
				// applies, which throws OverflowException for a negative number such as -1.
				SetValue(constant is nuint native ? native : (nuint) System.Convert.ToUInt64(constant));
				break;
			case ValueKind.Single:
				// The float-to-ulong cast drops the fraction toward zero, so 3.7 gives 3.
				SetValue((nuint) (ulong) ((SingleValue) source).GetValue());
				break;
			case ValueKind.Float:
				SetValue((nuint) (ulong) ((FloatHolder) source).GetValue());
				break;
			case ValueKind.Double:
				SetValue((nuint) (ulong) ((DoubleHolder) source).GetValue());
				break;
			case ValueKind.Boolean:
				// Convert.ToUInt64 maps true to 1 and false to 0.
				SetValue((nuint) System.Convert.ToUInt64(((BoolValue) source).GetValue()));
				break;
		}
		return this;
	}
}
