/*
 * Holds a reference to one slot of a System.Array, given by an array object and a long index, and
 * reads or writes that slot through GetElement and SetElement. Merge takes over another
 * array-element holder's array, index, parent and tag. Copy builds a new holder that points at the
 * same array and slot. IsSameAs treats two holders as equal when they share an index and the
 * identical array object.
 */
using System;

internal sealed class ArrayValue2 : EquatableValue {
	private System.Array data;

	private long index;

	public System.Array GetData() {
		return data;
	}

	public void SetData(System.Array value) {
		data = value;
	}

	public long GetIndex() {
		return index;
	}

	public void SetIndex(long value) {
		index = value;
	}

	public override object GetElement() {
		return GetData().GetValue(index);
	}

	public override void SetElement(object value) {
		GetData().SetValue(value, index);
	}

	public override ValueKind GetKind() {
		return ValueKind.ArrayElement;
	}

	public override ValueHolder Merge(ValueHolder value) {
		// The tag is taken before the kind check, so a source of another kind still overwrites
		// this holder's tag before the exception is thrown.
		SetTag(value.GetTag());
		if (value.GetKind() != ValueKind.ArrayElement) {
			throw new System.ArgumentOutOfRangeException();
		}
		ArrayValue2 source = (ArrayValue2) value;
		SetData(source.GetData());
		SetIndex(source.GetIndex());
		SetParent(source.GetParent());
		return this;
	}

	public override ValueHolder Copy() {
		ArrayValue2 cloneObject = new ArrayValue2();
		cloneObject.SetData(data);
		cloneObject.SetIndex(index);
		cloneObject.SetParent(GetParent());
		cloneObject.SetTag(GetTag());
		return cloneObject;
	}

	public override bool IsSameAs(EquatableValue operand) {
		ArrayValue2 arrayOperand = (ArrayValue2) operand;
		// The arrays are compared by reference, so two distinct arrays with equal contents at the
		// same index are not treated as the same slot.
		return GetIndex() == arrayOperand.GetIndex() && ReferenceEquals(GetData(), arrayOperand.GetData());
	}
}
