/*
 * Pins down by example how the holder types convert values. Each test builds source holders with
 * the Holder helper, feeds them into a target through SetValue or Merge, and reads the result
 * back. The cases cover narrowing and wrapping of numbers, string-only holders, array slots that
 * share their array, kinds a target rejects, and copies that stay apart from their original.
 */
using System;
using Xunit;

public class ValueHolderTests {
	/// <summary>
	/// Sets the value before the tag. The value must already be boxed as the holder's own type,
	/// which is why callers write -1L, (short) 1 or (nint) 5.
	/// </summary>
	private static T Holder<T>(object value, object tag = null) where T : ValueHolder, new() {
		var holder = new T();
		holder.SetValue(value);
		holder.SetTag(tag);
		return holder;
	}

	[Fact]
	public void ByteValueKeepsTheLowEightBitsOfEachKind() {
		var value = new ByteValue();
		value.SetValue(300);
		// 300 keeps its low eight bits: 300 - 256 = 44. Likewise 263 gives 7, 257 gives 1, and 2.9
		// drops its fraction to 2.
		Assert.Equal(44, value.Value());
		Assert.Equal(7, ((ByteValue) value.Merge(Holder<IntegerValue>(263))).Value());
		Assert.Equal(2, ((ByteValue) value.Merge(Holder<DoubleHolder>(2.9))).Value());
		Assert.Equal(1, ((ByteValue) value.Merge(Holder<IntPtrValue>(new IntPtr(257)))).Value());
	}

	[Fact]
	public void ULongValueWrapsNegatives() {
		var value = new ULongValue();
		value.SetValue(-2);
		// -2 wraps to ulong.MaxValue - 1, that is 2^64 - 2, and -1L below wraps to 2^64 - 1.
		Assert.Equal(ulong.MaxValue - 1, value.Value());
		value.Merge(Holder<Int64Value>(-1L));
		Assert.Equal(ulong.MaxValue, value.Value());
		value.Merge(Holder<ByteValue>((byte) 9));
		Assert.Equal(9UL, value.Value());
	}

	[Fact]
	public void UIntPtrValueTakesEachKindAsItsCommentsSay() {
		var value = new UIntPtrValue();
		value.Merge(Holder<IntegerValue>(-1));
		Assert.Equal(~(nuint) 0, value.GetValue());
		value.Merge(Holder<SByteBox>((sbyte) -1));
		// The sbyte -1 is expected to give 0xFFFFFFFF, not all bits set as the int -1 above does.
		Assert.Equal((nuint) uint.MaxValue, value.GetValue());
		value.Merge(Holder<FloatHolder>(3.9f));
		Assert.Equal((nuint) 3, value.GetValue());
		value.Merge(Holder<SingleValue>(2.9f));
		Assert.Equal((nuint) 2, value.GetValue());
		value.Merge(Holder<NativeIntValue>((nint) 5));
		Assert.Equal((nuint) 5, value.GetValue());
		value.Merge(Holder<IntPtrValue>(new IntPtr(4)));
		Assert.Equal((nuint) 4, value.GetValue());
		value.Merge(Holder<ConstantCell>(8));
		Assert.Equal((nuint) 8, value.GetValue());
		value.SetValue((object) (nuint) 6);
		Assert.Equal((nuint) 6, value.GetValue());
	}

	[Fact]
	public void StringValueTakesStringsAndStringConstants() {
		var value = new StringValue();
		value.Merge(Holder<ConstantCell>("constant"));
		Assert.Equal("constant", value.GetText());
		value.Merge(Holder<StringValue>("text"));
		Assert.Equal("text", value.GetBoxedValue());
		// Only strings pass, so a constant holding 5 throws InvalidCastException, just as a direct
		// SetValue(5) does.
		Assert.Throws<InvalidCastException>(() => value.Merge(Holder<ConstantCell>(5)));
		Assert.Throws<InvalidCastException>(() => value.SetValue(5));
	}

	[Fact]
	public void ArrayValue2ReadsAndWritesTheSharedArray() {
		int[] data = { 1, 2, 3 };
		var value = new ArrayValue2();
		value.SetData(data);
		value.SetIndex(1);
		Assert.Equal(2, value.GetBoxedValue());
		value.SetValue(9);
		Assert.Equal(9, data[1]);
	}

	[Fact]
	public void ArrayValue2IsTheSameOnlyOnTheSameSlot() {
		var first = new ArrayValue2();
		first.SetData(new[] { 1, 2 });
		var second = new ArrayValue2();
		second.SetData(new[] { 1, 2 });
		// Equal contents in two separate arrays do not make the same slot. After the merge, second
		// shares first's slot, so a write through second shows in first.
		Assert.False(first.IsSameAs(second));
		second.SetIndex(1);
		second.Merge(first);
		Assert.True(second.IsSameAs(first));
		second.SetValue(7);
		Assert.Equal(7, first.GetBoxedValue());
	}

	[Fact]
	public void RejectedKindsThrowAfterTakingTheTagAndKeepTheValue() {
		void Rejects(ValueHolder target, ValueHolder source) {
			object before = target.GetBoxedValue();
			// The target must already hold the source's tag when the value is rejected, since the
			// base Merge sets the tag first, while its value stays as it was.
			Assert.Throws<ArgumentOutOfRangeException>(() => target.Merge(source));
			Assert.Equal("source tag", target.GetTag());
			Assert.Equal(before, target.GetBoxedValue());
		}
		Rejects(Holder<ByteValue>(5), Holder<StringValue>("x", "source tag"));
		Rejects(Holder<ULongValue>(5), Holder<StringValue>("x", "source tag"));
		Rejects(Holder<UIntPtrValue>((nuint) 5), Holder<ShortVariant>((short) 1, "source tag"));
		Rejects(Holder<StringValue>("old"), Holder<IntegerValue>(1, "source tag"));
		var slot = new ArrayValue2();
		slot.SetData(new[] { 5 });
		Rejects(slot, Holder<IntegerValue>(1, "source tag"));
	}

	[Fact]
	public void CopyKeepsValueAndTagInASeparateHolder() {
		void Copies(ValueHolder original, object other) {
			original.SetTag("tag");
			object before = original.GetBoxedValue();
			ValueHolder copy = original.Copy();
			Assert.NotSame(original, copy);
			Assert.Equal(before, copy.GetBoxedValue());
			Assert.Equal("tag", copy.GetTag());
			copy.SetTag("other");
			// Changing the copy's tag and value must leave the original's tag and value untouched.
			copy.Merge(Holder<ConstantCell>(other, "other"));
			Assert.Equal(before, original.GetBoxedValue());
			Assert.Equal("tag", original.GetTag());
		}
		Copies(Holder<ByteValue>(5), 6);
		Copies(Holder<ULongValue>(5), 6);
		Copies(Holder<UIntPtrValue>((nuint) 5), (nuint) 6);
		Copies(Holder<StringValue>("five"), "six");
	}
}
