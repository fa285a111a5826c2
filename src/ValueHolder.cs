/// <summary>
/// The base of the interpreter's values: a tag, a kind and a boxed value.
/// </summary>
internal abstract class ValueHolder {
	private object tag;

	public object GetTag() {
		return tag;
	}

	public void SetTag(object value) {
		tag = value;
	}

	public abstract ValueKind GetKind();

	public abstract object GetBoxedValue();

	public abstract void SetValue(object value);

	public virtual bool IsEmpty() {
		return false;
	}

	public virtual ValueHolder Merge(ValueHolder source) {
		SetTag(source.GetTag());
		SetValue(source.GetBoxedValue());
		return this;
	}

	public virtual ValueHolder Copy() {
		return (ValueHolder) MemberwiseClone();
	}
}

/// <summary>
/// A holder that stands for an element of a parent holder; its value is that element.
/// </summary>
internal abstract class EquatableValue : ValueHolder {
	private ValueHolder parent;

	public ValueHolder GetParent() {
		return parent;
	}

	public void SetParent(ValueHolder value) {
		parent = value;
	}

	public abstract object GetElement();

	public abstract void SetElement(object value);

	public abstract bool IsSameAs(EquatableValue operand);

	public override object GetBoxedValue() {
		return GetElement();
	}

	public override void SetValue(object value) {
		SetElement(value);
	}
}

internal enum ValueKind {
	Void,
	Bool,
	BoolValue,
	Byte,
	SByte,
	Short,
	Integer,
	Int64,
	ULong,
	Single,
	Float,
	Double,
	IntPtr,
	NativeInt,
	UIntPtr,
	Constant,
	String,
	Array,
	ArrayElement,
	Pointer,
	Struct,
	Class,
	Function,
	Object,
	Int32 = Integer,
	UInt64 = ULong,
	Boolean = BoolValue,
}
