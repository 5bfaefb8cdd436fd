/*
 * Hosts one function sheet at a time inside panel1, picked from the FuncList entries. The
 * constructor restores the last printer name, port and port type from the current user's registry
 * key, passes them to the shared PrinterControl, and shows the information sheet. Each sheet is a
 * user control created once with the form; switching removes the shown one and adds another, then
 * calls its InitData with the same PrnCtrl so every sheet works on one printer selection. On
 * closing, logo data is saved, the printer selection is written back to the registry, and any
 * status watching is stopped.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;

namespace TORNETIA
{
    public partial class MainSheet : Form
    {
        /// <summary>
        /// Sheet instances built once and swapped in and out of panel1, so switching back shows the
        /// same object again, refreshed through InitData.
        /// </summary>
        PrinterSetting Information = new PrinterSetting();
        Logo Logo = new Logo();
        Maintenance Maintenance = new Maintenance();
        Mainte_None None = new Mainte_None();
        TestPrint TestPrint = new TestPrint();


        /// <summary>
        /// Single printer controller handed to every sheet; a printer chosen on one sheet is what
        /// the others see.
        /// </summary>
        PrinterControl PrnCtrl = new PrinterControl();

        public bool bLPTenable =  true;

        /// <summary>
        /// One settings sheet per model family; FuncList_SelectedIndexChanged picks among them by
        /// PrnCtrl.printertype, and Setting_None covers any type not listed there.
        /// </summary>
        Set_CT_S280 Setting_CT_S280 = new Set_CT_S280();
        Set_CT_S281 Setting_CT_S281 = new Set_CT_S281();
        Set_CT_S300 Setting_CT_S300 = new Set_CT_S300();
        Set_CT_S310 Setting_CT_S310 = new Set_CT_S310();
        Set_CT_S601 Setting_CT_S601 = new Set_CT_S601();
        Set_CT_S651 Setting_CT_S651 = new Set_CT_S651();
        Set_CT_S801 Setting_CT_S801 = new Set_CT_S801();
        Set_CT_S851 Setting_CT_S851 = new Set_CT_S851();
        Set_CT_S2000 Setting_CT_S2000 = new Set_CT_S2000();
        Set_CT_S4000 Setting_CT_S4000 = new Set_CT_S4000();
        Set_CD_S500 Setting_CD_S500 = new Set_CD_S500();
        Set_PPU_700 Setting_PPU_700 = new Set_PPU_700();
        Set_None    Setting_None = new Set_None();

        enum SheetType { none, information, setting, logo, maintenance, testprint };

        /// <summary>
        /// Records which sheet is in panel1, so selecting the entry already shown does not rebuild
        /// or reinitialise it.
        /// </summary>
        SheetType CurSheetType;

        public Process hPDFProcess;

        public MainSheet()
        {
            InitializeComponent();

            //レジストリからプリンタ情報を読み込み、　プリンタコントロールを初期化
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(PrinterControl.subKey);

            // With no saved key, SelectPrinter is not called and PrnCtrl keeps whatever printer it
            // starts with; with the key present, each missing value falls back to its own default.
            if (rk != null)
            {
                string     PrinterName = (string)rk.GetValue("PrinterName", "RP 3300");
                string     PortName    = (string)rk.GetValue("PortName" , "USB001");
                // PortType is saved as an int on closing, and unboxing that int into the int-based
                // enum gives back the stored port type.
                PortType   Porttype    = (PortType)rk.GetValue("PortType", PortType.USB);

                rk.Close();
                PrnCtrl.SelectPrinter(PrinterName, PortName, Porttype);
             }

             // panel1 starts empty, so this sheet becomes Controls[0]; every later switch relies
             // on RemoveAt(0) taking out exactly this one shown sheet.
             panel1.Controls.Add(Information);
             Information.InitData(PrnCtrl);
             
            CurSheetType = SheetType.information;
            
            int FormCenter = 0;

            // Horizontal offset that centres the logo over the list's width, e.g. a 150-pixel list
            // and a 130-pixel picture give (150 - 130) / 2 = 10, so the logo moves 10 pixels
            // right; a wider picture gives a negative offset and moves it left.
            FormCenter = (FuncList.Size.Width - pictureBox1.Size.Width) / 2;

            if(FormCenter != 0) { 
                  // BoundsSpecified.X makes SetBounds change only the X position, so the zero
                  // width, height and Y are ignored.
                  pictureBox1.SetBounds(pictureBox1.Location.X + FormCenter, 0, 0, 0, BoundsSpecified.X);
            }
            
            // CurSheetType is already information, so the change event this raises leaves panel1
            // as it is and only highlights the first entry.
            FuncList.SelectedIndex = 0;  //情報を選択することにより、メインコントロールを初期化
        }


        private void button_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button_help_Click(object sender, EventArgs e)
        {

            // The manual is expected in the program's startup folder.
            string pdf =System.Windows.Forms.Application.StartupPath + "\\POSPrinterUtilityManual.pdf";

            try { 
                // Passing a file path makes Process.Start open it with whatever application the
                // shell associates with .pdf files.
                hPDFProcess = System.Diagnostics.Process.Start(pdf);

            }catch(System.ComponentModel.Win32Exception ex)
            {
                // Error 1155 means no application is associated with .pdf files. Any other start
                // failure shows the system's error text.
                if(ex.NativeErrorCode == 1155)
                {
                    MessageBox.Show(Properties.Resources.NotInstalledPDFReader, Properties.Resources.MBTitle_Warning , System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    
}
                else
                {
                    MessageBox.Show(ex.Message, Properties.Resources.MBTitle_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            
            }
        }

        /// <summary>
        /// Indices follow the order of the FuncList items: 0 information, 1 settings, 2 logo, 3
        /// maintenance, 4 test print; any other index, including -1 when nothing is selected,
        /// changes nothing.
        /// </summary>
        private void FuncList_SelectedIndexChanged(object sender, EventArgs e)
        {
            int sel = FuncList.SelectedIndex;

            switch (sel)
            {
                case 0: //プリンタ情報
                    if (CurSheetType != SheetType.information)
                    {
                        // Removes the current sheet before adding the new one, keeping exactly one
                        // control in panel1.
                        panel1.Controls.RemoveAt(0);
                        panel1.Controls.Add(Information);
                        Information.InitData(PrnCtrl);
                        CurSheetType = SheetType.information;
                    }
                    break;

                case 1: //プリンタ設定
                    if (CurSheetType != SheetType.setting)
                    {
                        panel1.Controls.RemoveAt(0);
                        //プリンタ毎に、コントロールを入れ替える
                        switch (PrnCtrl.printertype)
                        {
                            case PrinterType.CT_S280:
                                panel1.Controls.Add(Setting_CT_S280);
                                Setting_CT_S280.InitData(PrnCtrl);
                                break;

                            case PrinterType.CT_S281:
                            case PrinterType.CT_S281L:
                                panel1.Controls.Add(Setting_CT_S281);
                                Setting_CT_S281.InitData(PrnCtrl);
                                break;

                            case PrinterType.CT_S300:
                            case PrinterType.CT_S300L:
                                panel1.Controls.Add(Setting_CT_S300);
                                Setting_CT_S300.InitData(PrnCtrl);
                                break;

                            case PrinterType.CT_S310:
                            case PrinterType.CT_S310L:
                                panel1.Controls.Add(Setting_CT_S310);
                                Setting_CT_S310.InitData(PrnCtrl);
                                break;

                            case PrinterType.CT_S601:
                            case PrinterType.CT_S601L:
                                panel1.Controls.Add(Setting_CT_S601);
                                Setting_CT_S601.InitData(PrnCtrl);
                                break;

                            case PrinterType.CT_S651:
                            case PrinterType.CT_S651L:
                                panel1.Controls.Add(Setting_CT_S651);
                                Setting_CT_S651.InitData(PrnCtrl);
                                break;

                            case PrinterType.CT_S801:
                            case PrinterType.CT_S801L:
                                panel1.Controls.Add(Setting_CT_S801);
                                Setting_CT_S801.InitData(PrnCtrl);
                                break;

                            case PrinterType.CT_S851:
                            case PrinterType.CT_S851L:
                                panel1.Controls.Add(Setting_CT_S851);
                                Setting_CT_S851.InitData(PrnCtrl);
                                break;

                            case PrinterType.CT_S2000:
                            case PrinterType.CT_S2000L:
                                panel1.Controls.Add(Setting_CT_S2000);
                                Setting_CT_S2000.InitData(PrnCtrl);
                                break;

                            case PrinterType.CT_S4000:
                            case PrinterType.CT_S4000L:
                            case PrinterType.CT_S4000C:
                                panel1.Controls.Add(Setting_CT_S4000);
                                Setting_CT_S4000.InitData(PrnCtrl);
                                break;

                            case PrinterType.CD_S500:
                            case PrinterType.CD_S501:
                                panel1.Controls.Add(Setting_CD_S500);
                                Setting_CD_S500.InitData(PrnCtrl);
                                break;

                            case PrinterType.PPU_700:
                                panel1.Controls.Add(Setting_PPU_700);
                                Setting_PPU_700.InitData(PrnCtrl);
                                break;

                            default:
                                panel1.Controls.Add(Setting_None);
                                Setting_None.InitData(PrnCtrl);
                                break;
                        }
                        CurSheetType = SheetType.setting;
                    }
                    break;

                // The logo sheet is the same for every printer type.
                case 2: //ロゴの登録
                    if (CurSheetType != SheetType.logo)
                    {
                        panel1.Controls.RemoveAt(0);
                        panel1.Controls.Add(Logo);
                        Logo.InitData(PrnCtrl);
                        CurSheetType = SheetType.logo;
                    }
                    break;

                case 3:
                    if (CurSheetType != SheetType.maintenance)
                    {
                        panel1.Controls.RemoveAt(0);
                        // Only the CT-S601, S651, S801, S851, S2000 and S4000 families, with their
                        // variants, get the maintenance sheet; every other type gets the
                        // Mainte_None sheet instead.
                        switch (PrnCtrl.printertype)
                        {
                            case PrinterType.CT_S4000:
                            case PrinterType.CT_S4000L:
                            case PrinterType.CT_S4000C:
                            case PrinterType.CT_S2000:
                            case PrinterType.CT_S2000L:
                            case PrinterType.CT_S851:
                            case PrinterType.CT_S851L:
                            case PrinterType.CT_S801:
                            case PrinterType.CT_S801L:
                            case PrinterType.CT_S651:
                            case PrinterType.CT_S651L:
                            case PrinterType.CT_S601:
                            case PrinterType.CT_S601L:
                                panel1.Controls.Add(Maintenance);
                                Maintenance.InitData(PrnCtrl);
                                break;

                            default:
                                panel1.Controls.Add(None);
                                None.InitData(PrnCtrl);
                                break;

                        }
                        CurSheetType = SheetType.maintenance;
                    }
                    break;

                case 4: // テスト印字
                    if (CurSheetType != SheetType.testprint)
                    {
                        panel1.Controls.RemoveAt(0);
                        panel1.Controls.Add(TestPrint);
                        TestPrint.InitData(PrnCtrl);
                        CurSheetType = SheetType.testprint;
                    }
                    break;

            }
        }


        /// <summary>
        /// Copies the current printer and port names from PrnCtrl into the two read-only labels; it
        /// has to be called again after the selection changes for the labels to follow.
        /// </summary>
        public void SetPrinterInfo()
        {
            printer_name.Text = PrnCtrl.PrinterName; 
            interface_name.Text = PrnCtrl.PortName;
        }

        private void button_Version_Click(object sender, EventArgs e)
        {
             // A new version dialog is created on each click and shown modally, blocking this form
             // until it is closed.
             Version f = new Version();
             f.ShowDialog();
        }


        /// <summary>
        /// Order matters: logo data is saved while the wait cursor is shown, the selection is
        /// persisted, and status watching is stopped last before the cursor is restored.
        /// </summary>
        private void MainSheet_FormClosing(object sender, FormClosingEventArgs e)
        {

            PrnCtrl.WaitCursorControl.WaitCursorSet(true);

            Logo.SaveLogoData();
            //レジストリにプリンタ設定を保存
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(PrinterControl.subKey);
            rkey.SetValue("PrinterName", PrnCtrl.PrinterName);
            rkey.SetValue("PortName", PrnCtrl.PortName);
            // Written as an int so the constructor's unboxing cast back to PortType reads it
            // correctly.
            rkey.SetValue("PortType", (int)PrnCtrl.porttype);
            rkey.Close();

            PrnCtrl.bShow = false;

            // Stops any status monitoring still running, so nothing keeps working on the printer
            // after the form has closed.
            PrnCtrl.InitStopWatchStatusFlg();  // ステータス監視処理が残っているなら、中止させる

            PrnCtrl.WaitCursorControl.WaitCursorSet(false);
        }

   
    }
}
