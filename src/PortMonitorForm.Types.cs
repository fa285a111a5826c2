/// <summary>
/// Declares four empty sealed classes, one nested inside PortMonitorForm, none with members.
/// </summary>
internal sealed class RemoteCalls {
}

internal sealed class WorkItem {
}

internal sealed class PageInfo {
}

public sealed partial class PortMonitorForm {
	private sealed class DeviceInfo {
	}
}
