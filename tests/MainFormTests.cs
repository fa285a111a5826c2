/*
 * Uses reflection to check that MainForm2 puts each of its control fields on the form. Each label
 * must sit in column 0 beside its editor in column 1 of the same row, and the button must sit
 * directly on the form, outside the table.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class MainFormTests {
	[Fact]
	public void EveryDeclaredControlIsOnTheFormEachLabelBesideItsEditor() {
		using (var form = new MainForm2()) {
			var fields = typeof(MainForm2).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
				.Where(f => typeof(Control).IsAssignableFrom(f.FieldType))
				.ToDictionary(f => f.Name, f => (Control) f.GetValue(form));
			// The count of 22 is the table, ten labels, nine combo boxes, the numeric up-down and
			// the button.
			Assert.Equal(22, fields.Count);
			Assert.All(fields.Values, control => Assert.Same(form, control.FindForm()));
			var table = (TableLayoutPanel) fields["tableLayoutPanel"];
			string[] editors = { "comboBox1", "comboBox2", "comboBox3", "comboBox4", "comboBox5",
				"numericUpDown", "comboBox6", "comboBox7", "comboBox8", "comboBox9" };
			for (int row = 0; row < 10; row++) {
				Assert.Same(fields["label" + (row + 1)], table.GetControlFromPosition(0, row));
				Assert.Same(fields[editors[row]], table.GetControlFromPosition(1, row));
			}
			Assert.Same(form, fields["button"].Parent);
		}
	}
}
