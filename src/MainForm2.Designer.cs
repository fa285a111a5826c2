partial class MainForm2
{
    /// <summary>
    /// Creates each control that MainForm2.cs declares and puts it on the form: the labels, each
    /// beside its editor, in the table layout, and the button below it.
    /// </summary>
    private void InitializeComponent()
    {
        this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.label1 = new System.Windows.Forms.Label();
        this.comboBox1 = new System.Windows.Forms.ComboBox();
        this.label2 = new System.Windows.Forms.Label();
        this.comboBox2 = new System.Windows.Forms.ComboBox();
        this.label3 = new System.Windows.Forms.Label();
        this.comboBox3 = new System.Windows.Forms.ComboBox();
        this.label4 = new System.Windows.Forms.Label();
        this.comboBox4 = new System.Windows.Forms.ComboBox();
        this.label5 = new System.Windows.Forms.Label();
        this.comboBox5 = new System.Windows.Forms.ComboBox();
        this.label6 = new System.Windows.Forms.Label();
        this.numericUpDown = new BFDX.Windows.Forms.ExNumericUpDown();
        this.label7 = new System.Windows.Forms.Label();
        this.comboBox6 = new System.Windows.Forms.ComboBox();
        this.label8 = new System.Windows.Forms.Label();
        this.comboBox7 = new System.Windows.Forms.ComboBox();
        this.label9 = new System.Windows.Forms.Label();
        this.comboBox8 = new System.Windows.Forms.ComboBox();
        this.label10 = new System.Windows.Forms.Label();
        this.comboBox9 = new System.Windows.Forms.ComboBox();
        this.button = new System.Windows.Forms.Button();
        this.tableLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanel
        // 
        this.tableLayoutPanel.ColumnCount = 2;
        this.tableLayoutPanel.RowCount = 10;
        this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel.Name = "tableLayoutPanel";
        this.tableLayoutPanel.Controls.Add(this.label1, 0, 0);
        this.tableLayoutPanel.Controls.Add(this.comboBox1, 1, 0);
        this.tableLayoutPanel.Controls.Add(this.label2, 0, 1);
        this.tableLayoutPanel.Controls.Add(this.comboBox2, 1, 1);
        this.tableLayoutPanel.Controls.Add(this.label3, 0, 2);
        this.tableLayoutPanel.Controls.Add(this.comboBox3, 1, 2);
        this.tableLayoutPanel.Controls.Add(this.label4, 0, 3);
        this.tableLayoutPanel.Controls.Add(this.comboBox4, 1, 3);
        this.tableLayoutPanel.Controls.Add(this.label5, 0, 4);
        this.tableLayoutPanel.Controls.Add(this.comboBox5, 1, 4);
        this.tableLayoutPanel.Controls.Add(this.label6, 0, 5);
        this.tableLayoutPanel.Controls.Add(this.numericUpDown, 1, 5);
        this.tableLayoutPanel.Controls.Add(this.label7, 0, 6);
        this.tableLayoutPanel.Controls.Add(this.comboBox6, 1, 6);
        this.tableLayoutPanel.Controls.Add(this.label8, 0, 7);
        this.tableLayoutPanel.Controls.Add(this.comboBox7, 1, 7);
        this.tableLayoutPanel.Controls.Add(this.label9, 0, 8);
        this.tableLayoutPanel.Controls.Add(this.comboBox8, 1, 8);
        this.tableLayoutPanel.Controls.Add(this.label10, 0, 9);
        this.tableLayoutPanel.Controls.Add(this.comboBox9, 1, 9);
        this.label1.Name = "label1";
        this.label1.Text = "label1";
        this.comboBox1.Name = "comboBox1";
        this.label2.Name = "label2";
        this.label2.Text = "label2";
        this.comboBox2.Name = "comboBox2";
        this.label3.Name = "label3";
        this.label3.Text = "label3";
        this.comboBox3.Name = "comboBox3";
        this.label4.Name = "label4";
        this.label4.Text = "label4";
        this.comboBox4.Name = "comboBox4";
        this.label5.Name = "label5";
        this.label5.Text = "label5";
        this.comboBox5.Name = "comboBox5";
        this.label6.Name = "label6";
        this.label6.Text = "label6";
        this.numericUpDown.Name = "numericUpDown";
        this.label7.Name = "label7";
        this.label7.Text = "label7";
        this.comboBox6.Name = "comboBox6";
        this.label8.Name = "label8";
        this.label8.Text = "label8";
        this.comboBox7.Name = "comboBox7";
        this.label9.Name = "label9";
        this.label9.Text = "label9";
        this.comboBox8.Name = "comboBox8";
        this.label10.Name = "label10";
        this.label10.Text = "label10";
        this.comboBox9.Name = "comboBox9";
        // 
        // button
        // 
        this.button.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.button.Name = "button";
        this.button.Text = "button";
        // 
        // MainForm2
        // 
        this.ClientSize = new System.Drawing.Size(400, 330);
        this.Controls.Add(this.tableLayoutPanel);
        this.Controls.Add(this.button);
        this.Name = "MainForm2";
        this.Text = "MainForm2";
        this.tableLayoutPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
