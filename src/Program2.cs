/// <summary>
/// Process entry point that forwards at once to Program.Main, and is marked STAThread because
/// Windows Forms needs a single-threaded apartment.
/// </summary>
internal static class Program2 {
	[System.STAThread]
	private static void Main() {
		Program.Main();
	}
}
