/*
 * A Windows Forms window laid out as labels, combo boxes, a numeric up-down and a button in a
 * table layout panel, plus fields for current text and a list of UserRecord entries.
 */
using System.Collections.Generic;
using System.Windows.Forms;

public sealed partial class MainForm2 : Form
{
    string currentText;
    List<UserRecord> records;
    System.ComponentModel.IContainer components;
    Button button;
    TableLayoutPanel tableLayoutPanel;
    Label label1;
    Label label2;
    ComboBox comboBox1;
    ComboBox comboBox2;
    Label label3;
    ComboBox comboBox3;
    Label label4;
    ComboBox comboBox4;
    ComboBox comboBox5;
    Label label5;
    BFDX.Windows.Forms.ExNumericUpDown numericUpDown;
    Label label6;
    Label label7;
    ComboBox comboBox6;
    Label label8;
    ComboBox comboBox7;
    Label label9;
    ComboBox comboBox8;
    ComboBox comboBox9;
    Label label10;

    public MainForm2() {
        // The control fields stay null until this call has run, so nothing should touch them
        // before it.
        this.InitializeComponent();
    }
}
