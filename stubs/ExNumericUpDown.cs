// Stand-in for the maker's numeric up-down control, which no registry serves: a plain
// NumericUpDown, so that MainForm2 can be built and shown.
namespace BFDX.Windows.Forms {
	public class ExNumericUpDown : System.Windows.Forms.NumericUpDown {
	}
}
