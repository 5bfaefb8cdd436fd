namespace TORNETIA
{
    partial class MainSheet
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainSheet));
            this.FuncList = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_exit = new System.Windows.Forms.Button();
            this.button_help = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.printer_name = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.interface_name = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button_Version = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // FuncList
            // 
            resources.ApplyResources(this.FuncList, "FuncList");
            this.FuncList.FormattingEnabled = true;
            this.FuncList.Items.AddRange(new object[] {
            resources.GetString("FuncList.Items"),
            resources.GetString("FuncList.Items1"),
            resources.GetString("FuncList.Items2"),
            resources.GetString("FuncList.Items3"),
            resources.GetString("FuncList.Items4")});
            this.FuncList.Name = "FuncList";
            this.toolTip1.SetToolTip(this.FuncList, resources.GetString("FuncList.ToolTip"));
            this.FuncList.SelectedIndexChanged += new System.EventHandler(this.FuncList_SelectedIndexChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // button_exit
            // 
            resources.ApplyResources(this.button_exit, "button_exit");
            this.button_exit.Name = "button_exit";
            this.toolTip1.SetToolTip(this.button_exit, resources.GetString("button_exit.ToolTip"));
            this.button_exit.UseVisualStyleBackColor = true;
            this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // button_help
            // 
            resources.ApplyResources(this.button_help, "button_help");
            this.button_help.Name = "button_help";
            this.toolTip1.SetToolTip(this.button_help, resources.GetString("button_help.ToolTip"));
            this.button_help.UseVisualStyleBackColor = true;
            this.button_help.Click += new System.EventHandler(this.button_help_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // printer_name
            // 
            this.printer_name.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.printer_name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.printer_name, "printer_name");
            this.printer_name.Name = "printer_name";
            this.toolTip1.SetToolTip(this.printer_name, resources.GetString("printer_name.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // interface_name
            // 
            this.interface_name.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.interface_name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.interface_name, "interface_name");
            this.interface_name.Name = "interface_name";
            this.toolTip1.SetToolTip(this.interface_name, resources.GetString("interface_name.ToolTip"));
            // 
            // button_Version
            // 
            resources.ApplyResources(this.button_Version, "button_Version");
            this.button_Version.Name = "button_Version";
            this.toolTip1.SetToolTip(this.button_Version, resources.GetString("button_Version.ToolTip"));
            this.button_Version.UseVisualStyleBackColor = true;
            this.button_Version.Click += new System.EventHandler(this.button_Version_Click);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::TORNETIA.Properties.Resources.MIVIRA_Logo_130x78;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // MainSheet
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_exit);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.interface_name);
            this.Controls.Add(this.printer_name);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_help);
            this.Controls.Add(this.button_Version);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.FuncList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "MainSheet";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainSheet_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListBox FuncList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button_exit;
        private System.Windows.Forms.Button button_help;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label printer_name;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label interface_name;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button button_Version;
    }
}
