// The holders of the interpreter's other kinds.

internal sealed class BoolHolder : ValueHolder {
	/// <summary>
	/// SetValue unboxes, so only a boxed bool is accepted: any other boxed type throws
	/// InvalidCastException, and null throws NullReferenceException.
	/// </summary>
	private bool storedValue;
	public bool GetValue() {
		return storedValue;
	}
	public override ValueKind GetKind() {
		return ValueKind.Bool;
	}
	/// <summary>
	/// Each call boxes the bool again, so two calls return equal but distinct objects.
	/// </summary>
	public override object GetBoxedValue() {
		return storedValue;
	}
	public override void SetValue(object value) {
		storedValue = (bool) value;
	}
}

/// <summary>
/// Stores a bool exactly as BoolHolder does but reports ValueKind.BoolValue, which
/// ValueKind.Boolean aliases, so code that switches on the kind can tell the two apart.
/// </summary>
internal sealed class BoolValue : ValueHolder {
	private bool storedValue;
	public bool GetValue() {
		return storedValue;
	}
	public override ValueKind GetKind() {
		return ValueKind.BoolValue;
	}
	public override object GetBoxedValue() {
		return storedValue;
	}
	public override void SetValue(object value) {
		storedValue = (bool) value;
	}
}

/// <summary>
/// SetValue unboxes, so a boxed int such as 1 throws InvalidCastException; callers pass (short) 1,
/// as the tests do.
/// </summary>
internal sealed class ShortVariant : ValueHolder {
	private short storedValue;
	public short GetShortValue() {
		return storedValue;
	}
	public override ValueKind GetKind() {
		return ValueKind.Short;
	}
	public override object GetBoxedValue() {
		return storedValue;
	}
	public override void SetValue(object value) {
		storedValue = (short) value;
	}
}

internal sealed class IntegerValue : ValueHolder {
	private int storedValue;
	public int GetValue() {
		return storedValue;
	}
	public override ValueKind GetKind() {
		return ValueKind.Integer;
	}
	public override object GetBoxedValue() {
		return storedValue;
	}
	public override void SetValue(object value) {
		storedValue = (int) value;
	}
}

internal sealed class Int64Value : ValueHolder {
	private long storedValue;
	public long GetLongValue() {
		return storedValue;
	}
	public override ValueKind GetKind() {
		return ValueKind.Int64;
	}
	public override object GetBoxedValue() {
		return storedValue;
	}
	public override void SetValue(object value) {
		// Unboxing needs a boxed long: -1L is accepted, while a boxed int -1 throws
		// InvalidCastException.
		storedValue = (long) value;
	}
}

/// <summary>
/// Holds a float like FloatHolder does but reports ValueKind.Single; the two kinds are separate
/// enum members, not aliases.
/// </summary>
internal sealed class SingleValue : ValueHolder {
	private float storedValue;
	public float GetValue() {
		return storedValue;
	}
	public override ValueKind GetKind() {
		return ValueKind.Single;
	}
	public override object GetBoxedValue() {
		return storedValue;
	}
	public override void SetValue(object value) {
		storedValue = (float) value;
	}
}

internal sealed class FloatHolder : ValueHolder {
	private float storedValue;
	public float GetValue() {
		return storedValue;
	}
	public override ValueKind GetKind() {
		return ValueKind.Float;
	}
	public override object GetBoxedValue() {
		return storedValue;
	}
	public override void SetValue(object value) {
		storedValue = (float) value;
	}
}

internal sealed class DoubleHolder : ValueHolder {
	private double storedValue;
	public double GetValue() {
		return storedValue;
	}
	public override ValueKind GetKind() {
		return ValueKind.Double;
	}
	public override object GetBoxedValue() {
		return storedValue;
	}
	public override void SetValue(object value) {
		// Merge passes the source's GetBoxedValue to this method, so merging an IntegerValue into
		// a DoubleHolder throws InvalidCastException rather than widening the int.
		storedValue = (double) value;
	}
}

internal sealed class IntPtrValue : ValueHolder {
	private System.IntPtr storedValue;
	public System.IntPtr GetValue() {
		return storedValue;
	}
	public override ValueKind GetKind() {
		return ValueKind.IntPtr;
	}
	public override object GetBoxedValue() {
		return storedValue;
	}
	public override void SetValue(object value) {
		storedValue = (System.IntPtr) value;
	}
}

/// <summary>
/// nint is the same runtime type as System.IntPtr, so this holder accepts the same boxed values as
/// IntPtrValue and differs only in reporting ValueKind.NativeInt.
/// </summary>
internal sealed class NativeIntValue : ValueHolder {
	private nint storedValue;
	public nint GetValue() {
		return storedValue;
	}
	public override ValueKind GetKind() {
		return ValueKind.NativeInt;
	}
	public override object GetBoxedValue() {
		return storedValue;
	}
	public override void SetValue(object value) {
		storedValue = (nint) value;
	}
}

internal sealed class SByteBox : ValueHolder {
	private sbyte storedValue;
	public sbyte GetValue() {
		return storedValue;
	}
	public override ValueKind GetKind() {
		return ValueKind.SByte;
	}
	public override object GetBoxedValue() {
		return storedValue;
	}
	public override void SetValue(object value) {
		storedValue = (sbyte) value;
	}
}

/// <summary>
/// The only holder here with no cast: SetValue keeps any object, null included, so its kind says
/// nothing about the stored value's type, and GetValue and GetBoxedValue return that same
/// reference.
/// </summary>
internal sealed class ConstantCell : ValueHolder {
	private object storedValue;
	public object GetValue() {
		return storedValue;
	}
	public override ValueKind GetKind() {
		return ValueKind.Constant;
	}
	public override object GetBoxedValue() {
		return storedValue;
	}
	public override void SetValue(object value) {
		storedValue = value;
	}
}
