using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace WindowsApplication1
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Form1 : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.IContainer components;

        [global::System.Runtime.InteropServices.DllImport("TVSEStsMonLib.dll", EntryPoint = "MON_InitCZStsMonLib", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        public static extern int CZ_Init([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string DrvName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string PrinterName);
        [global::System.Runtime.InteropServices.DllImport("TVSEStsMonLib.dll", EntryPoint = "MON_GetPrinterStatus_All", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        public static extern int CZ_GetStatusALL(ref Status StatusALL);
        private static global::System.Collections.ArrayList __ENCList = new global::System.Collections.ArrayList();

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Form1()
        {
            Load += Form1_Load;
            lock (__ENCList)
                __ENCList.Add(new global::System.WeakReference(this));
            InitializeComponent();
        }

        // Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Form1));
            TextBox1 = new global::System.Windows.Forms.TextBox();
            Button1 = new global::System.Windows.Forms.Button();
            TextBox2 = new global::System.Windows.Forms.TextBox();
            TextBox3 = new global::System.Windows.Forms.TextBox();
            Label1 = new global::System.Windows.Forms.Label();
            Label2 = new global::System.Windows.Forms.Label();
            SuspendLayout();
            TextBox1.AccessibleDescription = null;
            TextBox1.AccessibleName = null;
            resources.ApplyResources(TextBox1, "TextBox1");
            TextBox1.BackgroundImage = null;
            TextBox1.Font = null;
            TextBox1.Name = "TextBox1";
            Button1.AccessibleDescription = null;
            Button1.AccessibleName = null;
            resources.ApplyResources(Button1, "Button1");
            Button1.BackgroundImage = null;
            Button1.Font = null;
            Button1.Name = "Button1";
            Button1.UseVisualStyleBackColor = true;
            TextBox2.AccessibleDescription = null;
            TextBox2.AccessibleName = null;
            resources.ApplyResources(TextBox2, "TextBox2");
            TextBox2.BackgroundImage = null;
            TextBox2.Font = null;
            TextBox2.Name = "TextBox2";
            TextBox2.ReadOnly = true;
            TextBox2.TabStop = false;
            TextBox3.AccessibleDescription = null;
            TextBox3.AccessibleName = null;
            resources.ApplyResources(TextBox3, "TextBox3");
            TextBox3.BackgroundImage = null;
            TextBox3.Font = null;
            TextBox3.Name = "TextBox3";
            Label1.AccessibleDescription = null;
            Label1.AccessibleName = null;
            resources.ApplyResources(Label1, "Label1");
            Label1.Font = null;
            Label1.Name = "Label1";
            Label2.AccessibleDescription = null;
            Label2.AccessibleName = null;
            resources.ApplyResources(Label2, "Label2");
            Label2.Font = null;
            Label2.Name = "Label2";
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            BackgroundImage = null;
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(TextBox3);
            Controls.Add(TextBox2);
            Controls.Add(Button1);
            Controls.Add(TextBox1);
            Font = null;
            Icon = null;
            MaximizeBox = false;
            Name = "Form1";
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual global::System.Windows.Forms.TextBox TextBox1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        private global::System.Windows.Forms.Button _Button1;

        internal virtual global::System.Windows.Forms.Button Button1
        {
            get
            {
                return _Button1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button1 is not null)
                    _Button1.Click -= Button1_Click;
                _Button1 = value;
                if (_Button1 is not null)
                    _Button1.Click += Button1_Click;
            }
        }

        internal virtual global::System.Windows.Forms.TextBox TextBox2 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual global::System.Windows.Forms.TextBox TextBox3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual global::System.Windows.Forms.Label Label1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual global::System.Windows.Forms.Label Label2 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        private void Form1_Load(object sender, global::System.EventArgs e)
        {
            TextBox1.Text = "TVS Electronics RP 3200";
            TextBox3.Text = "TVS Electronics RP 3200";
        }

        private void Button1_Click(object sender, global::System.EventArgs e)
        {
            string DrvName;
            int nRet;
            string Printer;
            string strTemp = "";
            DrvName = TextBox3.Text;
            Printer = TextBox1.Text;
            nRet = CZ_Init(ref DrvName, ref Printer);
            var StatusALL = default(Status);
            if (nRet == 0)
            {
                nRet = CZ_GetStatusALL(ref StatusALL);
                if (nRet == 0)
                {
                    if (StatusALL.dwDrawerPin == 1)
                        strTemp = "dwDrawerPin:ON\r\n";
                    else
                        strTemp = "dwDrawerPin:OFF\r\n";
                    if (StatusALL.dwWaitOnline == 1)
                        strTemp += "dwWaitOnline:ON\r\n";
                    else
                        strTemp += "dwWaitOnline:OFF\r\n";
                    if (StatusALL.dwFeedSwOn == 1)
                        strTemp += "dwFeedSwOn:ON\r\n";
                    else
                        strTemp += "dwFeedSwOn:OFF\r\n";
                    if (StatusALL.dwDoorOpen == 1)
                        strTemp += "dwDoorOpen:ON\r\n";
                    else
                        strTemp += "dwDoorOpen:OFF\r\n";

                    if (StatusALL.dwFeedSwPaper == 1)
                        strTemp += "dwFeedSwPaper:ON\r\n";
                    else
                        strTemp += "dwFeedSwPaper:OFF\r\n";
                    if (StatusALL.dwPrintStop == 1)
                        strTemp += "dwPrintStop:ON\r\n";
                    else
                        strTemp += "dwPrintStop:OFF\r\n";
                    if (StatusALL.dwError == 1)
                        strTemp += "dwError:ON\r\n";
                    else
                        strTemp += "dwError:OFF\r\n";
                    if (StatusALL.dwBmError == 1)
                        strTemp += "dwBmError:ON\r\n";
                    else
                        strTemp += "dwBmError:OFF\r\n";
                    if (StatusALL.dwCutterError == 1)
                        strTemp += "dwCutterError:ON\r\n";
                    else
                        strTemp += "dwCutterError:OFF\r\n";
                    if (StatusALL.dwManualError == 1)
                        strTemp += "dwManualError:ON\r\n";
                    else
                        strTemp += "dwManualError:OFF\r\n";
                    if (StatusALL.dwAutoError == 1)
                        strTemp += "dwAutoError:ON\r\n";
                    else
                        strTemp += "dwAutoError:OFF\r\n";
                    if (StatusALL.dwPaperNearEndErrorL == 1)
                        strTemp += "dwPaperNearEndErrorL:ON\r\n";
                    else
                        strTemp += "dwPaperNearEndErrorL:OFF\r\n";
                    if (StatusALL.dwPaperNearEndErrorH == 1)
                        strTemp += "dwPaperNearEndErrorH:ON\r\n";
                    else
                        strTemp += "dwPaperNearEndErrorH:OFF\r\n";
                    if (StatusALL.dwPaperEndErrorL == 1)
                        strTemp += "dwPaperEndErrorL:ON\r\n";
                    else
                        strTemp += "dwPaperEndErrorL:OFF\r\n";
                    if (StatusALL.dwPaperEndErrorH == 1)
                        strTemp += "dwPaperEndErrorH:ON\r\n";
                    else
                        strTemp += "dwPaperEndErrorH:OFF\r\n";
                    if (StatusALL.dwOfflineStatus == 1)
                        strTemp += "dwOfflineStatus:ON\r\n";
                    else
                        strTemp += "dwOfflineStatus:OFF\r\n";
                    TextBox2.Text = strTemp;
                }
                else
                {
                    TextBox2.Text = "MON_GetPrinterStatus_All Error";
                }
            }
            else
            {
                TextBox2.Text = "MON_InitCZStsMonLib Error";
            }
        }

        public struct Status
        {
            public int dwDrawerPin;
            public int dwWaitOnline;
            public int dwFeedSwOn;
            public int dwDoorOpen;
            public int dwFeedSwPaper;
            public int dwPrintStop;
            public int dwError;
            public int dwBmError;
            public int dwCutterError;
            public int dwManualError;
            public int dwAutoError;
            public int dwPaperNearEndErrorL;
            public int dwPaperNearEndErrorH;
            public int dwPaperEndErrorL;
            public int dwPaperEndErrorH;
            public int dwOfflineStatus;
        }
    }
}
