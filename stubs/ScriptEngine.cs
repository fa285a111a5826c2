// Stand-in for the script runtime that runs PortMonitorForm's method bodies from a script resource
// by key. That resource is not part of this build, so this stand-in runs nothing: Execute returns,
// Evaluate returns null, and there is no stream.
internal sealed class ScriptEngine {
	public void Execute(System.IO.Stream stream, string key, object[] args) {
	}

	public object Evaluate(System.IO.Stream stream, string key, object[] args) {
		return null;
	}
}

internal static class ResourceLoader {
	public static ScriptEngine CreateExecutor() {
		return new ScriptEngine();
	}

	public static System.IO.Stream OpenResourceStream() {
		return null;
	}
}
