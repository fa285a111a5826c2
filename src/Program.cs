/// <summary>
/// Starts the application by running a MainForm2 message loop until it closes.
/// </summary>
internal static class Program {
	public static void Main() {
		System.Windows.Forms.Application.Run(new MainForm2());
	}
}
