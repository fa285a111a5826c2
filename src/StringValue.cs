/*
 * Wraps one string for the value-holder family, boxing it out and taking it back in through
 * GetBoxedValue and SetValue. Merge accepts another string holder or a constant cell and throws
 * for every other kind. Copy gives a new holder with the same text reference and tag.
 */
using System;

internal sealed class StringValue : ValueHolder {
	private string text;
	public string GetText() {
		return text;
	}
	public void SetText(string value) {
		text = value;
	}
	public override object GetBoxedValue() {
		return GetText();
	}
	public override void SetValue(object value) {
		SetText((string) value);
	}
	public override ValueKind GetKind() {
		return ValueKind.String;
	}
	public override ValueHolder Merge(ValueHolder source) {
		// The tag is copied before the kind is checked, so an unsupported source still changes it
		// before the throw.
		SetTag(source.GetTag());
		switch (source.GetKind()) {
			default:
				throw new System.ArgumentOutOfRangeException();
			case ValueKind.String:
				SetText(((StringValue) source).GetText());
				break;
			case ValueKind.Constant:
				// A constant holding a non-string value throws InvalidCastException, while a null
				// constant becomes null text.
				SetText((string) ((ConstantCell) source).GetValue());
				break;
		}
		return this;
	}
	public override ValueHolder Copy() {
		StringValue cloneObject = new StringValue();
		cloneObject.SetText(text);
		cloneObject.SetTag(GetTag());
		return cloneObject;
	}
}
