// Stand-in for the maker's serial-port class, which no registry serves: empty, since no visible
// code calls it; only PortMonitorForm's script would.
namespace BFDX.IO.Ports.Protocol_v1 {
	public class ProSerialPort {
	}
}
