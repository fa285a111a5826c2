/*
 * A Windows Forms window for running commands against a serial port, with each event handler and
 * helper forwarding its work to a script engine rather than holding it in C#. Every member packs
 * its arguments into an object array, opens a fresh executor and resource stream from
 * ResourceLoader, and passes them with a key string that is specific to that member. Void members
 * call Execute, and members that return a value call Evaluate and cast its result. Apart from
 * msg_len, the private fields are not touched in C#, so they are read and written by the keyed
 * routines. The constructor runs setErrorMsg before initialize.
 */
using System;
using System.Windows.Forms;
using System.Media;

public sealed partial class PortMonitorForm : System.Windows.Forms.Form {
	private BFDX.IO.Ports.Protocol_v1.ProSerialPort serialPort;
	private int currentStep;

	private int messageLength;

	private System.Windows.Forms.NotifyIcon notifyIcon;

	private RemoteCalls remoteCalls;

	private bool isBusy;

	private bool isCancelled;

	private bool isAgentMode;

	private string errorMessage;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.ProgressBar progressBar;

	private System.Windows.Forms.Button startButton;

	private System.Windows.Forms.Button cancelButton;

	private System.ComponentModel.BackgroundWorker serialCmdWorker;

	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;

	private System.Windows.Forms.TextBox messageTextBox;

	private System.Windows.Forms.Label statusLabel;

	private System.Windows.Forms.Label promptLabel;

	private System.Windows.Forms.Button closeButton;

	public PortMonitorForm(bool agent_flag) {
		// setErrorMsg writes remoteCalls and errorMessage back through its ref parameters, so both
		// fields already hold the routine's values when initialize runs.
		setErrorMsg(ref remoteCalls, ref errorMessage);
		initialize(agent_flag);
	}

	/// <summary>
	/// This returns messageLength as it stands, because nothing in C# assigns the field; its value
	/// is whatever a keyed routine last stored there.
	/// </summary>
	private int msg_len() {
		return messageLength;
	}
	private void PortMonitorForm_Closed(object sender, EventArgs e) {
		// Slot 0 holds the form and the later slots hold the handler's arguments in declaration
		// order; the keyed routine receives them by position, so reordering the slots changes what
		// it sees.
		object[] parameters = new object[3];
		parameters[0] = this;
		parameters[1] = sender;
		parameters[2] = e;
		// Execute is used because no result is expected, and the key string ties this handler to
		// its routine.
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "D$,fZNK'![", parameters);
	}
	private void PortMonitorForm_FormClosing(object sender, FormClosingEventArgs e) {
		object[] parameters = new object[3];
		parameters[0] = this;
		parameters[1] = sender;
		parameters[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "dMe.,NK'![", parameters);
	}
	private void initComboBox() {
		object[] parameters = new object[1];
		parameters[0] = this;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "G8cL&NK'![", parameters);
	}
	private void baudRateComboBox_SelectedIndexChanged(object sender, EventArgs e) {
		object[] parameters = new object[3];
		parameters[0] = this;
		parameters[1] = sender;
		parameters[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "?lb8gNK'![", parameters);
	}
	private void baudRateComboBox_LostFocus(object sender, EventArgs e) {
		object[] parameters = new object[3];
		parameters[0] = this;
		parameters[1] = sender;
		parameters[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "K--,7NK'![", parameters);
	}
	private void resetBaudRateComboBox() {
		object[] parameters = new object[1];
		parameters[0] = this;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "k8')=NK'![", parameters);
	}
	private void resetControls() {
		object[] parameters = new object[1];
		parameters[0] = this;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "[1SF[NK'![", parameters);
	}
	private void load_serial_port(string port_name) {
		object[] parameters = new object[2];
		parameters[0] = this;
		parameters[1] = port_name;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "G<_+KNK'![", parameters);
	}
	/// <summary>
	/// Evaluate returns object, which is cast to WorkItem; a result of any other type throws
	/// InvalidCastException here.
	/// </summary>
	private WorkItem runResetCommand(bool autoReset, System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e) {
		object[] parameters = new object[4];
		parameters[0] = this;
		parameters[1] = autoReset;
		parameters[2] = worker;
		parameters[3] = e;
		// The four slots carry the form, the autoReset flag, the worker and the DoWork arguments,
		// in that order.
		return (WorkItem) ResourceLoader.CreateExecutor().Evaluate(ResourceLoader.OpenResourceStream(), "f/o\"RNK'![", parameters);
	}
	private bool wait_sent(string promptString, string orgDesc) {
		object[] parameters = new object[3];
		parameters[0] = this;
		parameters[1] = promptString;
		parameters[2] = orgDesc;
		// The result is unboxed to bool, so a null from Evaluate throws NullReferenceException and
		// a non-bool result throws InvalidCastException.
		return (bool) ResourceLoader.CreateExecutor().Evaluate(ResourceLoader.OpenResourceStream(), "a\"`U8NK'![", parameters);
	}
	/// <summary>
	/// The three flags are placed in slots 1 to 3 ahead of the worker and event arguments, matching
	/// the parameter order.
	/// </summary>
	private bool process_reply(bool canb801, bool database_error_543, bool database_error, System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e) {
		object[] parameters = new object[6];
		parameters[0] = this;
		parameters[1] = canb801;
		parameters[2] = database_error_543;
		parameters[3] = database_error;
		parameters[4] = worker;
		parameters[5] = e;
		return (bool) ResourceLoader.CreateExecutor().Evaluate(ResourceLoader.OpenResourceStream(), "=>5brNK'![", parameters);
	}
	private bool connectDevice(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e, bool check_DB) {
		object[] parameters = new object[4];
		parameters[0] = this;
		parameters[1] = worker;
		parameters[2] = e;
		parameters[3] = check_DB;
		// check_DB goes last, in slot 3, after the worker and event arguments, following the
		// signature rather than grouping the flags first.
		return (bool) ResourceLoader.CreateExecutor().Evaluate(ResourceLoader.OpenResourceStream(), ":/-b0NK'![", parameters);
	}
	private void wait_cancel(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e) {
		object[] parameters = new object[3];
		parameters[0] = this;
		parameters[1] = worker;
		parameters[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "kt[8\"NK'![", parameters);
	}
	private void wait_reset(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e) {
		object[] parameters = new object[3];
		parameters[0] = this;
		parameters[1] = worker;
		parameters[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "V+?W-NK'![", parameters);
	}
	private bool verifyDevice(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e) {
		object[] parameters = new object[3];
		parameters[0] = this;
		parameters[1] = worker;
		parameters[2] = e;
		return (bool) ResourceLoader.CreateExecutor().Evaluate(ResourceLoader.OpenResourceStream(), "91k5*NK'![", parameters);
	}
	private PortMonitorForm.DeviceInfo parseDeviceInfo(string countString) {
		object[] parameters = new object[2];
		parameters[0] = this;
		parameters[1] = countString;
		// The result is cast to the nested DeviceInfo type, and the count string is passed through
		// unparsed in slot 1.
		return (PortMonitorForm.DeviceInfo) ResourceLoader.CreateExecutor().Evaluate(ResourceLoader.OpenResourceStream(), "Y\"+M5NK'![", parameters);
	}
	private void runSerialCmdWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
		object[] parameters = new object[3];
		parameters[0] = this;
		parameters[1] = sender;
		parameters[2] = e;
		// The sender is passed through uncast, so the routine receives the worker as a plain
		// object.
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "RR<*rNK'![", parameters);
	}
	private PortMonitorForm.DeviceInfo runCommand(string cmdCodeStr, System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e, bool autoReset) {
		object[] parameters = new object[5];
		parameters[0] = this;
		parameters[1] = cmdCodeStr;
		parameters[2] = worker;
		parameters[3] = e;
		parameters[4] = autoReset;
		return (PortMonitorForm.DeviceInfo) ResourceLoader.CreateExecutor().Evaluate(ResourceLoader.OpenResourceStream(), "j&M,#NK'![", parameters);
	}
	private void runSerialCmdWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
		object[] parameters = new object[3];
		parameters[0] = this;
		parameters[1] = sender;
		parameters[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), ">?$WDNK'![", parameters);
	}
	private void runSerialCmdWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
		object[] parameters = new object[3];
		parameters[0] = this;
		parameters[1] = sender;
		parameters[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "<`+m<NK'![", parameters);
	}
	/// <summary>
	/// This handler has the same shape as PageEventHandler, taking a sender and a PageEventArgs and
	/// returning a bool.
	/// </summary>
	private bool do_cancel_serial_cmd(object sender, PortMonitorForm.PageEventArgs e) {
		object[] parameters = new object[3];
		parameters[0] = this;
		parameters[1] = sender;
		parameters[2] = e;
		return (bool) ResourceLoader.CreateExecutor().Evaluate(ResourceLoader.OpenResourceStream(), "d;4i(NK'![", parameters);
	}
	private void do_main(object sender, EventArgs e) {
		object[] parameters = new object[3];
		parameters[0] = this;
		parameters[1] = sender;
		parameters[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "\"rWG^NK'![", parameters);
	}
	private void quiet_test(object sender, System.ComponentModel.DoWorkEventArgs e) {
		object[] parameters = new object[3];
		parameters[0] = this;
		parameters[1] = sender;
		parameters[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "I:&\"qNK'![", parameters);
	}
	private void quiet_test_Completed(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
		object[] parameters = new object[3];
		parameters[0] = this;
		parameters[1] = sender;
		parameters[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), ",$'_bNK'![", parameters);
	}
	private void quiet_test_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
		object[] parameters = new object[3];
		parameters[0] = this;
		parameters[1] = sender;
		parameters[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "pJ?m2NK'![", parameters);
	}
	protected override void Dispose(bool disposing) {
		object[] parameters = new object[2];
		parameters[0] = this;
		parameters[1] = disposing;
		// The disposing flag is forwarded in slot 1 and is not acted on in C#.
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "^]9CUNK'![", parameters);
	}
	private void setupPortComboBox() {
		object[] parameters = new object[1];
		parameters[0] = this;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "5q%bSNK'![", parameters);
	}
	/// <summary>
	/// This method is static, so slot 0 holds the incoming RemoteCalls value instead of a form, and
	/// slot 1 holds the incoming string.
	/// </summary>
	private static void setErrorMsg(ref RemoteCalls args, ref string s) {
		object[] parameters = new object[2];
		parameters[0] = args;
		parameters[1] = s;
		ScriptEngine engine = ResourceLoader.CreateExecutor();
		System.IO.Stream stream = ResourceLoader.OpenResourceStream();
		// The try and finally write both slots back even when Execute throws, so the ref targets
		// take whatever the routine stored before it failed; a failed cast in finally would
		// replace the original exception.
		try {
			engine.Execute(stream, "mK&?/NK'![", parameters);
		} finally {
			args = (RemoteCalls) parameters[0];
			s = (string) parameters[1];
		}
	}
	private void initialize(bool agent_flag) {
		object[] parameters = new object[2];
		parameters[0] = this;
		parameters[1] = agent_flag;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), ";?;f=NK'![", parameters);
	}
	/// <summary>
	/// Text has no assignment in C#; the static constructor runs a keyed routine, with a null
	/// argument array, once before the type is first used.
	/// </summary>
	private struct Resources {
		public static string Text;

		static Resources() {
			ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "`+Y0lNK'![", null);
		}
	}

	/// <summary>
	/// Carries a prompt string and a PageInfo value. Neither field is assigned in C#; the
	/// constructor hands both values, with the args object itself in slot 0, to a keyed routine.
	/// </summary>
	private sealed class PageEventArgs : System.EventArgs {
		private string prompt;

		private PageInfo pageInfo;

		public PageEventArgs(string promptString, PageInfo type_) {
			Initialize(promptString, type_);
		}

		private void Initialize(string promptString, PageInfo type_) {
			object[] parameters = new object[3];
			parameters[0] = this;
			parameters[1] = promptString;
			parameters[2] = type_;
			ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "#AB-YNK'![", parameters);
		}
	}
	/// <summary>
	/// do_cancel_serial_cmd matches this signature.
	/// </summary>
	private delegate bool PageEventHandler(object sender, PageEventArgs e);
}
