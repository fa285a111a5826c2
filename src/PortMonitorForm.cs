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

	/// <summary>
	/// The error text and remote-call holder are filled before initialize runs, so whatever
	/// initialize does can already rely on them.
	/// </summary>
	public PortMonitorForm(bool agent_flag) {
		setErrorMsg(ref remoteCalls, ref errorMessage);
		initialize(agent_flag);
	}

	private int msg_len() {
		return messageLength;
	}
	private void PortMonitorForm_Closed(object sender, EventArgs e) {
		// Every handler packs the form itself into slot 0 and its arguments after it in declared
		// order; the script reads them by position, so the order must not change.
		object[] _aj_param_list = new object[3];
		_aj_param_list[0] = this;
		_aj_param_list[1] = sender;
		_aj_param_list[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "D$,fZNK'![", _aj_param_list);
	}
	private void PortMonitorForm_FormClosing(object sender, FormClosingEventArgs e) {
		object[] _aj_param_list = new object[3];
		_aj_param_list[0] = this;
		_aj_param_list[1] = sender;
		_aj_param_list[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "dMe.,NK'![", _aj_param_list);
	}
	private void initComboBox() {
		object[] _aj_param_list = new object[1];
		_aj_param_list[0] = this;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "G8cL&NK'![", _aj_param_list);
	}
	private void baudRateComboBox_SelectedIndexChanged(object sender, EventArgs e) {
		object[] _aj_param_list = new object[3];
		_aj_param_list[0] = this;
		_aj_param_list[1] = sender;
		_aj_param_list[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "?lb8gNK'![", _aj_param_list);
	}
	private void baudRateComboBox_LostFocus(object sender, EventArgs e) {
		object[] _aj_param_list = new object[3];
		_aj_param_list[0] = this;
		_aj_param_list[1] = sender;
		_aj_param_list[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "K--,7NK'![", _aj_param_list);
	}
	private void resetBaudRateComboBox() {
		object[] _aj_param_list = new object[1];
		_aj_param_list[0] = this;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "k8')=NK'![", _aj_param_list);
	}
	private void resetControls() {
		object[] _aj_param_list = new object[1];
		_aj_param_list[0] = this;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "[1SF[NK'![", _aj_param_list);
	}
	private void load_serial_port(string port_name) {
		object[] _aj_param_list = new object[2];
		_aj_param_list[0] = this;
		_aj_param_list[1] = port_name;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "G<_+KNK'![", _aj_param_list);
	}
	/// <summary>
	/// Evaluate returns object, so the cast throws if the script yields a value of another type;
	/// for the bool results a null also throws.
	/// </summary>
	private WorkItem runResetCommand(bool autoReset, System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e) {
		object[] _aj_param_list = new object[4];
		_aj_param_list[0] = this;
		_aj_param_list[1] = autoReset;
		_aj_param_list[2] = worker;
		_aj_param_list[3] = e;
		return (WorkItem) ResourceLoader.CreateExecutor().Evaluate(ResourceLoader.OpenResourceStream(), "f/o\"RNK'![", _aj_param_list);
	}
	private bool wait_sent(string promptString, string orgDesc) {
		object[] _aj_param_list = new object[3];
		_aj_param_list[0] = this;
		_aj_param_list[1] = promptString;
		_aj_param_list[2] = orgDesc;
		return (bool) ResourceLoader.CreateExecutor().Evaluate(ResourceLoader.OpenResourceStream(), "a\"`U8NK'![", _aj_param_list);
	}
	/// <summary>
	/// The three flags sit in slots 1 to 3 in this exact order; swapping two of them would pass
	/// without any compile error.
	/// </summary>
	private bool process_reply(bool canb801, bool database_error_543, bool database_error, System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e) {
		object[] _aj_param_list = new object[6];
		_aj_param_list[0] = this;
		_aj_param_list[1] = canb801;
		_aj_param_list[2] = database_error_543;
		_aj_param_list[3] = database_error;
		_aj_param_list[4] = worker;
		_aj_param_list[5] = e;
		return (bool) ResourceLoader.CreateExecutor().Evaluate(ResourceLoader.OpenResourceStream(), "=>5brNK'![", _aj_param_list);
	}
	private bool connectDevice(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e, bool check_DB) {
		object[] _aj_param_list = new object[4];
		_aj_param_list[0] = this;
		_aj_param_list[1] = worker;
		_aj_param_list[2] = e;
		_aj_param_list[3] = check_DB;
		return (bool) ResourceLoader.CreateExecutor().Evaluate(ResourceLoader.OpenResourceStream(), ":/-b0NK'![", _aj_param_list);
	}
	private void wait_cancel(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e) {
		object[] _aj_param_list = new object[3];
		_aj_param_list[0] = this;
		_aj_param_list[1] = worker;
		_aj_param_list[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "kt[8\"NK'![", _aj_param_list);
	}
	private void wait_reset(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e) {
		object[] _aj_param_list = new object[3];
		_aj_param_list[0] = this;
		_aj_param_list[1] = worker;
		_aj_param_list[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "V+?W-NK'![", _aj_param_list);
	}
	private bool verifyDevice(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e) {
		object[] _aj_param_list = new object[3];
		_aj_param_list[0] = this;
		_aj_param_list[1] = worker;
		_aj_param_list[2] = e;
		return (bool) ResourceLoader.CreateExecutor().Evaluate(ResourceLoader.OpenResourceStream(), "91k5*NK'![", _aj_param_list);
	}
	private PortMonitorForm.DeviceInfo parseDeviceInfo(string countString) {
		object[] _aj_param_list = new object[2];
		_aj_param_list[0] = this;
		_aj_param_list[1] = countString;
		return (PortMonitorForm.DeviceInfo) ResourceLoader.CreateExecutor().Evaluate(ResourceLoader.OpenResourceStream(), "Y\"+M5NK'![", _aj_param_list);
	}
	/// <summary>
	/// Runs on the BackgroundWorker thread, so anything it touches on the form has to go through
	/// ProgressChanged or RunWorkerCompleted rather than the controls directly.
	/// </summary>
	private void runSerialCmdWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
		object[] _aj_param_list = new object[3];
		_aj_param_list[0] = this;
		_aj_param_list[1] = sender;
		_aj_param_list[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "RR<*rNK'![", _aj_param_list);
	}
	private PortMonitorForm.DeviceInfo runCommand(string cmdCodeStr, System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e, bool autoReset) {
		object[] _aj_param_list = new object[5];
		_aj_param_list[0] = this;
		_aj_param_list[1] = cmdCodeStr;
		_aj_param_list[2] = worker;
		_aj_param_list[3] = e;
		_aj_param_list[4] = autoReset;
		return (PortMonitorForm.DeviceInfo) ResourceLoader.CreateExecutor().Evaluate(ResourceLoader.OpenResourceStream(), "j&M,#NK'![", _aj_param_list);
	}
	private void runSerialCmdWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
		object[] _aj_param_list = new object[3];
		_aj_param_list[0] = this;
		_aj_param_list[1] = sender;
		_aj_param_list[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), ">?$WDNK'![", _aj_param_list);
	}
	/// <summary>
	/// Raised on the UI thread, so this is where progress and status controls may be updated.
	/// </summary>
	private void runSerialCmdWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
		object[] _aj_param_list = new object[3];
		_aj_param_list[0] = this;
		_aj_param_list[1] = sender;
		_aj_param_list[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "<`+m<NK'![", _aj_param_list);
	}
	/// <summary>
	/// Matches PageEventHandler; the bool result is returned to whoever raised the page event.
	/// </summary>
	private bool do_cancel_serial_cmd(object sender, PortMonitorForm.PageEventArgs e) {
		object[] _aj_param_list = new object[3];
		_aj_param_list[0] = this;
		_aj_param_list[1] = sender;
		_aj_param_list[2] = e;
		return (bool) ResourceLoader.CreateExecutor().Evaluate(ResourceLoader.OpenResourceStream(), "d;4i(NK'![", _aj_param_list);
	}
	private void do_main(object sender, EventArgs e) {
		object[] _aj_param_list = new object[3];
		_aj_param_list[0] = this;
		_aj_param_list[1] = sender;
		_aj_param_list[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "\"rWG^NK'![", _aj_param_list);
	}
	/// <summary>
	/// Takes DoWorkEventArgs, so it is meant to run as a worker's DoWork, with quiet_test_Completed
	/// and quiet_test_ProgressChanged as its paired handlers.
	/// </summary>
	private void quiet_test(object sender, System.ComponentModel.DoWorkEventArgs e) {
		object[] _aj_param_list = new object[3];
		_aj_param_list[0] = this;
		_aj_param_list[1] = sender;
		_aj_param_list[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "I:&\"qNK'![", _aj_param_list);
	}
	private void quiet_test_Completed(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
		object[] _aj_param_list = new object[3];
		_aj_param_list[0] = this;
		_aj_param_list[1] = sender;
		_aj_param_list[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), ",$'_bNK'![", _aj_param_list);
	}
	private void quiet_test_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
		object[] _aj_param_list = new object[3];
		_aj_param_list[0] = this;
		_aj_param_list[1] = sender;
		_aj_param_list[2] = e;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "pJ?m2NK'![", _aj_param_list);
	}
	/// <summary>
	/// Disposal runs entirely in the script; the base Form.Dispose is not called from this method.
	/// </summary>
	protected override void Dispose(bool disposing) {
		object[] _aj_param_list = new object[2];
		_aj_param_list[0] = this;
		_aj_param_list[1] = disposing;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "^]9CUNK'![", _aj_param_list);
	}
	private void setupPortComboBox() {
		object[] _aj_param_list = new object[1];
		_aj_param_list[0] = this;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "5q%bSNK'![", _aj_param_list);
	}
	/// <summary>
	/// Static, with both values passed by ref: the script writes its results back into the argument
	/// array, which is copied out to the caller.
	/// </summary>
	private static void setErrorMsg(ref RemoteCalls args, ref string s) {
		object[] _aj_param_list = new object[2];
		_aj_param_list[0] = args;
		_aj_param_list[1] = s;
		ScriptEngine engine = ResourceLoader.CreateExecutor();
		System.IO.Stream stream = ResourceLoader.OpenResourceStream();
		try {
			engine.Execute(stream, "mK&?/NK'![", _aj_param_list);
		} finally {
			args = (RemoteCalls) _aj_param_list[0];
			s = (string) _aj_param_list[1];
		}
	}
	private void initialize(bool agent_flag) {
		object[] _aj_param_list = new object[2];
		_aj_param_list[0] = this;
		_aj_param_list[1] = agent_flag;
		ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), ";?;f=NK'![", _aj_param_list);
	}
	/// <summary>
	/// The static constructor runs once, before Text is first used, and the script is expected to
	/// fill Text there.
	/// </summary>
	private struct Resources {
		public static string Text;

		static Resources() {
			// Passes null instead of an argument array because there is no instance to hand over.
			ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "`+Y0lNK'![", null);
		}
	}

	private sealed class PageEventArgs : System.EventArgs {
		private string prompt;

		private PageInfo pageInfo;

		/// <summary>
		/// The prompt and page info are stored by the script, not by this constructor.
		/// </summary>
		public PageEventArgs(string promptString, PageInfo type_) {
			Initialize(promptString, type_);
		}

		private void Initialize(string promptString, PageInfo type_) {
			object[] _aj_param_list = new object[3];
			_aj_param_list[0] = this;
			_aj_param_list[1] = promptString;
			_aj_param_list[2] = type_;
			ResourceLoader.CreateExecutor().Execute(ResourceLoader.OpenResourceStream(), "#AB-YNK'![", _aj_param_list);
		}
	}
	private delegate bool PageEventHandler(object sender, PageEventArgs e);
}
