using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    partial class Form1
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
            this.txtEntryCall = new TextBox();
            this.lblEntryCall = new Label();
            this.txtEntryRSTR = new TextBox();
            this.lblEntryRSTR = new Label();
            this.txtEntryRSTS = new TextBox();
            this.lblEntryRSTS = new Label();
            this.txtEntrySpcNum = new TextBox();
            this.lblEntrySpcNum = new Label();
            this.txtEntryBand = new TextBox();
            this.lblEntryBand = new Label();
            this.txtEntryMode = new TextBox();
            this.lblMode = new Label();
            this.txtEntryFrequency = new TextBox();
            this.lblEntryFrequency = new Label();
            this.txtEntryCountryWorked = new TextBox();
            this.lblEntryCountryWorked = new Label();
            this.txtEntryNameR = new TextBox();
            this.lblEntryNameR = new Label();
            this.txtEntryClass = new TextBox();
            this.lblEntryClass = new Label();
            this.txtEntryCQZone = new TextBox();
            this.lblEntryCQZone = new Label();
            this.txtEntryITUz = new TextBox();
            this.lblEntryITUz = new Label();
            this.txtEntryIOTA = new TextBox();
            this.lblEntryIOTA = new Label();
            this.txtEntryLightHouse = new TextBox();
            this.lblEntryLightHouse = new Label();
            this.txtEntryOther1 = new TextBox();
            this.lblEntryOther1 = new Label();
            this.txtEntryOther2 = new TextBox();
            this.lblEntryOther2 = new Label();
            this.txtEntryOther3 = new TextBox();
            this.lblEntryOther3 = new Label();
            this.txtEntryOther4 = new TextBox();
            this.lblEntryOther4 = new Label();
            this.txtEntryOther5 = new TextBox();
            this.lblEntryOther5 = new Label();
            this.txtEntryOther6 = new TextBox();
            this.lblEntryOther6 = new Label();
            this.txtEntryOther7 = new TextBox();
            this.lblEntryOther7 = new Label();
            this.txtEntryOther8 = new TextBox();
            this.lblEntryOther8 = new Label();
            this.txtEntryPoints = new TextBox();
            this.lblEntryPoints = new Label();
            this.txtEntryPower = new TextBox();
            this.lblEntryPower = new Label();
            this.txtEntryPrecedence = new TextBox();
            this.lblEntryPrecedence = new Label();
            this.txtEntryPrefix = new TextBox();
            this.lblEntryPrefix = new Label();
            this.txtEntryPropMode = new TextBox();
            this.lblEntryPropMode = new Label();
            this.txtEntryQSLConfByR = new TextBox();
            this.lblEntryQSLConfByR = new Label();
            this.txtEntryQSLConfByS = new TextBox();
            this.lblEntryQSLConfByS = new Label();
            this.txtEntryQSLR = new TextBox();
            this.lblEntryQSLR = new Label();
            this.txtEntryQSLS = new TextBox();
            this.lblEntryQSLS = new Label();
            this.txtEntryQTHGroup = new TextBox();
            this.lblEntryQTHGroup = new Label();
            this.txtEntrySatName = new TextBox();
            this.lblEntrySatName = new Label();
            this.txtEntrySerialNoR = new TextBox();
            this.lblEntrySerialNoR = new Label();
            this.txtEntrySPC = new TextBox();
            this.lblEntrySPC = new Label();
            this.txtEntry1010 = new TextBox();
            this.lblEntry1010 = new Label();
            this.txtEntryState = new TextBox();
            this.lblEntryState = new Label();
            this.txtEntryTimeOff = new TextBox();
            this.lblEntryTimeOff = new Label();
            this.txtEntryCategory = new TextBox();
            this.lblEntryCategory = new Label();
            this.lblNew = new Label();
            this.lblNew2 = new Label();
            this.lblDialogue = new Label();
            this.lblSmallDialogue = new Label();
            this.lblPossibleDuplicates = new Label();
            this.lblFormBearing = new Label();
            this.lblOperatingTime = new Label();
            this.lblUTCTime = new Label();
            this.lblRate = new Label();
            this.lblDXList = new Label();
            this.btnOpTime = new Button();
            this.btnClear = new Button();
            this.btnSpotLast = new Button();
            this.pnlSections = new Panel();
            this.lstCountryWorked = new ListBox();
            this.lvDXSpot = new ListView();
            this.listView1 = new ListView();
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.historyFileToolStripMenuItem = new ToolStripMenuItem();
            this.transferViaAPIToolStripMenuItem = new ToolStripMenuItem();
            this.webUploadContestStatusToolStripMenuItem = new ToolStripMenuItem();
            this.n3FJPHTMLFormattedToolStripMenuItem = new ToolStripMenuItem();
            this.otherOnlineScoreSitesToolStripMenuItem = new ToolStripMenuItem();
            this.settingsToolStripMenuItem = new ToolStripMenuItem();
            this.rSTDefaultsToolStripMenuItem = new ToolStripMenuItem();
            this.cWToolStripMenuItem = new ToolStripMenuItem();
            this.phoneToolStripMenuItem = new ToolStripMenuItem();
            this.digitalToolStripMenuItem = new ToolStripMenuItem();
            this.recordRSTToolStripMenuItem = new ToolStripMenuItem();
            this.leapOverRSTFieldToolStripMenuItem = new ToolStripMenuItem();
            this.qSOsHrRateThisPCOnlyToolStripMenuItem = new ToolStripMenuItem();
            this.superCheckPartialToolStripMenuItem = new ToolStripMenuItem();
            this.voiceNavigationToolStripMenuItem = new ToolStripMenuItem();
            this.applicationProgramInterfaceAPIToolStripMenuItem = new ToolStripMenuItem();
            this.widthsToolStripMenuItem = new ToolStripMenuItem();
            this.orderToolStripMenuItem = new ToolStripMenuItem();
            this.viewToolStripMenuItem = new ToolStripMenuItem();
            this.statisticsToolStripMenuItem = new ToolStripMenuItem();
            this.graphToolStripMenuItem1 = new ToolStripMenuItem();
            this.dXSpotsSummaryGraphToolStripMenuItem = new ToolStripMenuItem();
            this.countryListToolStripMenuItem = new ToolStripMenuItem();
            this.frequencyPrivilegesToolStripMenuItem = new ToolStripMenuItem();
            this.mapToolStripMenuItem1 = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.veiwOnlineHelpToolStripMenuItem = new ToolStripMenuItem();
            this.preContestChecklistOnLineToolStripMenuItem = new ToolStripMenuItem();
            this.donateToolStripMenuItem = new ToolStripMenuItem();
            this.registerToolStripMenuItem = new ToolStripMenuItem();
            this.fileTimer = new Timer(this.components);
            this.tmrWinkeyStatus = new Timer(this.components);
            this.LooptimerDelay = new Timer(this.components);
            this.tmrTCPCheckRequest = new Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            this.txtEntryCall.Location = new Point(10, 46);
            this.txtEntryCall.Size = new Size(100, 20);
            this.txtEntryCall.TabIndex = 0;
            this.txtEntryCall.CharacterCasing = CharacterCasing.Upper;
            this.txtEntryCall.KeyPress += new KeyPressEventHandler(this.ThisFormTxtEntryKeypressGeneric);
            this.txtEntryCall.TextChanged += new EventHandler(this.txtEntryCall_TextChanged);
            this.lblEntryCall.AutoSize = true;
            this.lblEntryCall.Location = new Point(10, 30);
            this.lblEntryCall.Text = "Call";
            this.lblEntryCall.Click += new EventHandler(this.lblEntryCall_Click);
            this.txtEntryRSTR.Location = new Point(116, 46);
            this.txtEntryRSTR.Size = new Size(45, 20);
            this.txtEntryRSTR.TabIndex = 1;
            this.txtEntryRSTR.KeyPress += new KeyPressEventHandler(this.txtEntryRSTR_KeyPress);
            this.txtEntryRSTR.Enter += new EventHandler(this.txtEntryRSTR_Enter);
            this.lblEntryRSTR.AutoSize = true;
            this.lblEntryRSTR.Location = new Point(116, 30);
            this.lblEntryRSTR.Text = "RST R";
            this.txtEntryRSTS.Location = new Point(167, 46);
            this.txtEntryRSTS.Size = new Size(45, 20);
            this.txtEntryRSTS.TabIndex = 2;
            this.txtEntryRSTS.KeyPress += new KeyPressEventHandler(this.txtEntryRSTS_KeyPress);
            this.txtEntryRSTS.Enter += new EventHandler(this.txtEntryRSTS_Enter);
            this.lblEntryRSTS.AutoSize = true;
            this.lblEntryRSTS.Location = new Point(167, 30);
            this.lblEntryRSTS.Text = "RST S";
            this.txtEntrySpcNum.Location = new Point(218, 46);
            this.txtEntrySpcNum.Size = new Size(100, 20);
            this.txtEntrySpcNum.TabIndex = 3;
            this.txtEntrySpcNum.KeyPress += new KeyPressEventHandler(this.txtEntrySpcNum_KeyPress);
            this.txtEntrySpcNum.TextChanged += new EventHandler(this.txtEntrySpcNum_TextChanged);
            this.lblEntrySpcNum.AutoSize = true;
            this.lblEntrySpcNum.Location = new Point(218, 30);
            this.lblEntrySpcNum.Text = "SPC / Num";
            this.txtEntryBand.Location = new Point(324, 46);
            this.txtEntryBand.Size = new Size(45, 20);
            this.txtEntryBand.TabIndex = 4;
            this.txtEntryBand.KeyPress += new KeyPressEventHandler(this.ThisFormTxtEntryKeypressGeneric);
            this.txtEntryBand.Leave += new EventHandler(this.txtEntryBandMode_Leave);
            this.lblEntryBand.AutoSize = true;
            this.lblEntryBand.Location = new Point(324, 30);
            this.lblEntryBand.Text = "Band";
            this.txtEntryMode.Location = new Point(375, 46);
            this.txtEntryMode.Size = new Size(50, 20);
            this.txtEntryMode.TabIndex = 5;
            this.txtEntryMode.KeyPress += new KeyPressEventHandler(this.txtEntryMode_KeyPress);
            this.txtEntryMode.Leave += new EventHandler(this.txtEntryBandMode_Leave);
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new Point(375, 30);
            this.lblMode.Text = "Mode";
            this.lblMode.Click += new EventHandler(this.lblMode_Click);
            this.txtEntryFrequency.Location = new Point(431, 46);
            this.txtEntryFrequency.Size = new Size(70, 20);
            this.txtEntryFrequency.TabIndex = 6;
            this.txtEntryFrequency.KeyPress += new KeyPressEventHandler(this.ThisFormTxtEntryKeypressGeneric);
            this.txtEntryFrequency.Leave += new EventHandler(this.txtEntryBandMode_Leave);
            this.lblEntryFrequency.AutoSize = true;
            this.lblEntryFrequency.Location = new Point(431, 30);
            this.lblEntryFrequency.Text = "Frequency";
            this.txtEntryCountryWorked.Location = new Point(507, 46);
            this.txtEntryCountryWorked.Size = new Size(150, 20);
            this.txtEntryCountryWorked.TabIndex = 7;
            this.txtEntryCountryWorked.KeyPress += new KeyPressEventHandler(this.ThisFormTxtEntryKeypressGeneric);
            this.txtEntryCountryWorked.TextChanged += new EventHandler(this.txtEntryCountryWorked_TextChanged);
            this.lblEntryCountryWorked.AutoSize = true;
            this.lblEntryCountryWorked.Location = new Point(507, 30);
            this.lblEntryCountryWorked.Text = "Country";
            this.txtEntryNameR.Location = new Point(663, 46);
            this.txtEntryNameR.Size = new Size(90, 20);
            this.txtEntryNameR.TabIndex = 8;
            this.txtEntryNameR.KeyPress += new KeyPressEventHandler(this.txtEntryNameR_KeyPress);
            this.lblEntryNameR.AutoSize = true;
            this.lblEntryNameR.Location = new Point(663, 30);
            this.lblEntryNameR.Text = "Name";
            this.txtEntryClass.Location = new Point(759, 46);
            this.txtEntryClass.Size = new Size(45, 20);
            this.txtEntryClass.TabIndex = 9;
            this.txtEntryClass.KeyPress += new KeyPressEventHandler(this.ThisFormTxtEntryKeypressGeneric);
            this.txtEntryClass.Leave += new EventHandler(this.txtEntryClass_Leave);
            this.lblEntryClass.AutoSize = true;
            this.lblEntryClass.Location = new Point(759, 30);
            this.lblEntryClass.Text = "Class";
            this.txtEntryCQZone.Location = new Point(810, 46);
            this.txtEntryCQZone.Size = new Size(50, 20);
            this.txtEntryCQZone.TabIndex = 10;
            this.txtEntryCQZone.KeyPress += new KeyPressEventHandler(this.ThisFormTxtEntryKeypressGeneric);
            this.txtEntryCQZone.TextChanged += new EventHandler(this.txtEntryCQZone_TextChanged);
            this.lblEntryCQZone.AutoSize = true;
            this.lblEntryCQZone.Location = new Point(810, 30);
            this.lblEntryCQZone.Text = "CQ Zone";
            this.txtEntryITUz.Location = new Point(866, 46);
            this.txtEntryITUz.Size = new Size(50, 20);
            this.txtEntryITUz.TabIndex = 11;
            this.txtEntryITUz.KeyPress += new KeyPressEventHandler(this.txtEntryITUz_KeyPress);
            this.lblEntryITUz.AutoSize = true;
            this.lblEntryITUz.Location = new Point(866, 30);
            this.lblEntryITUz.Text = "ITU Zone";
            this.txtEntryIOTA.Location = new Point(10, 96);
            this.txtEntryIOTA.Size = new Size(70, 20);
            this.txtEntryIOTA.TabIndex = 12;
            this.txtEntryIOTA.KeyPress += new KeyPressEventHandler(this.txtEntryIOTA_KeyPress);
            this.lblEntryIOTA.AutoSize = true;
            this.lblEntryIOTA.Location = new Point(10, 80);
            this.lblEntryIOTA.Text = "IOTA";
            this.txtEntryLightHouse.Location = new Point(86, 96);
            this.txtEntryLightHouse.Size = new Size(70, 20);
            this.txtEntryLightHouse.TabIndex = 13;
            this.txtEntryLightHouse.KeyPress += new KeyPressEventHandler(this.txtEntryLightHouse_KeyPress);
            this.lblEntryLightHouse.AutoSize = true;
            this.lblEntryLightHouse.Location = new Point(86, 80);
            this.lblEntryLightHouse.Text = "LightHouse";
            this.txtEntryOther1.Location = new Point(162, 96);
            this.txtEntryOther1.Size = new Size(70, 20);
            this.txtEntryOther1.TabIndex = 14;
            this.txtEntryOther1.KeyPress += new KeyPressEventHandler(this.txtEntryOther1_KeyPress);
            this.lblEntryOther1.AutoSize = true;
            this.lblEntryOther1.Location = new Point(162, 80);
            this.lblEntryOther1.Text = "Other1";
            this.txtEntryOther2.Location = new Point(238, 96);
            this.txtEntryOther2.Size = new Size(70, 20);
            this.txtEntryOther2.TabIndex = 15;
            this.txtEntryOther2.KeyPress += new KeyPressEventHandler(this.txtEntryOther2_KeyPress);
            this.lblEntryOther2.AutoSize = true;
            this.lblEntryOther2.Location = new Point(238, 80);
            this.lblEntryOther2.Text = "Other2";
            this.txtEntryOther3.Location = new Point(314, 96);
            this.txtEntryOther3.Size = new Size(70, 20);
            this.txtEntryOther3.TabIndex = 16;
            this.txtEntryOther3.KeyPress += new KeyPressEventHandler(this.txtEntryOther3_KeyPress);
            this.lblEntryOther3.AutoSize = true;
            this.lblEntryOther3.Location = new Point(314, 80);
            this.lblEntryOther3.Text = "Other3";
            this.txtEntryOther4.Location = new Point(390, 96);
            this.txtEntryOther4.Size = new Size(70, 20);
            this.txtEntryOther4.TabIndex = 17;
            this.txtEntryOther4.KeyPress += new KeyPressEventHandler(this.txtEntryOther4_KeyPress);
            this.lblEntryOther4.AutoSize = true;
            this.lblEntryOther4.Location = new Point(390, 80);
            this.lblEntryOther4.Text = "Other4";
            this.txtEntryOther5.Location = new Point(466, 96);
            this.txtEntryOther5.Size = new Size(70, 20);
            this.txtEntryOther5.TabIndex = 18;
            this.txtEntryOther5.KeyPress += new KeyPressEventHandler(this.txtEntryOther5_KeyPress);
            this.lblEntryOther5.AutoSize = true;
            this.lblEntryOther5.Location = new Point(466, 80);
            this.lblEntryOther5.Text = "Other5";
            this.txtEntryOther6.Location = new Point(542, 96);
            this.txtEntryOther6.Size = new Size(70, 20);
            this.txtEntryOther6.TabIndex = 19;
            this.txtEntryOther6.KeyPress += new KeyPressEventHandler(this.txtEntryOther6_KeyPress);
            this.lblEntryOther6.AutoSize = true;
            this.lblEntryOther6.Location = new Point(542, 80);
            this.lblEntryOther6.Text = "Other6";
            this.txtEntryOther7.Location = new Point(618, 96);
            this.txtEntryOther7.Size = new Size(70, 20);
            this.txtEntryOther7.TabIndex = 20;
            this.txtEntryOther7.KeyPress += new KeyPressEventHandler(this.txtEntryOther7_KeyPress);
            this.lblEntryOther7.AutoSize = true;
            this.lblEntryOther7.Location = new Point(618, 80);
            this.lblEntryOther7.Text = "Other7";
            this.txtEntryOther8.Location = new Point(694, 96);
            this.txtEntryOther8.Size = new Size(70, 20);
            this.txtEntryOther8.TabIndex = 21;
            this.txtEntryOther8.KeyPress += new KeyPressEventHandler(this.txtEntryOther8_KeyPress);
            this.lblEntryOther8.AutoSize = true;
            this.lblEntryOther8.Location = new Point(694, 80);
            this.lblEntryOther8.Text = "Other8";
            this.txtEntryPoints.Location = new Point(770, 96);
            this.txtEntryPoints.Size = new Size(70, 20);
            this.txtEntryPoints.TabIndex = 22;
            this.txtEntryPoints.KeyPress += new KeyPressEventHandler(this.txtEntryPoints_KeyPress);
            this.lblEntryPoints.AutoSize = true;
            this.lblEntryPoints.Location = new Point(770, 80);
            this.lblEntryPoints.Text = "Points";
            this.txtEntryPower.Location = new Point(846, 96);
            this.txtEntryPower.Size = new Size(70, 20);
            this.txtEntryPower.TabIndex = 23;
            this.txtEntryPower.KeyPress += new KeyPressEventHandler(this.txtEntryPower_KeyPress);
            this.lblEntryPower.AutoSize = true;
            this.lblEntryPower.Location = new Point(846, 80);
            this.lblEntryPower.Text = "Power";
            this.txtEntryPrecedence.Location = new Point(922, 96);
            this.txtEntryPrecedence.Size = new Size(70, 20);
            this.txtEntryPrecedence.TabIndex = 24;
            this.txtEntryPrecedence.KeyPress += new KeyPressEventHandler(this.txtEntryPrecedence_KeyPress);
            this.lblEntryPrecedence.AutoSize = true;
            this.lblEntryPrecedence.Location = new Point(922, 80);
            this.lblEntryPrecedence.Text = "Precedence";
            this.txtEntryPrefix.Location = new Point(998, 96);
            this.txtEntryPrefix.Size = new Size(70, 20);
            this.txtEntryPrefix.TabIndex = 25;
            this.txtEntryPrefix.KeyPress += new KeyPressEventHandler(this.txtEntryPrefix_KeyPress);
            this.lblEntryPrefix.AutoSize = true;
            this.lblEntryPrefix.Location = new Point(998, 80);
            this.lblEntryPrefix.Text = "Prefix";
            this.txtEntryPropMode.Location = new Point(10, 136);
            this.txtEntryPropMode.Size = new Size(70, 20);
            this.txtEntryPropMode.TabIndex = 26;
            this.txtEntryPropMode.KeyPress += new KeyPressEventHandler(this.txtEntryPropMode_KeyPress);
            this.lblEntryPropMode.AutoSize = true;
            this.lblEntryPropMode.Location = new Point(10, 120);
            this.lblEntryPropMode.Text = "PropMode";
            this.txtEntryQSLConfByR.Location = new Point(86, 136);
            this.txtEntryQSLConfByR.Size = new Size(70, 20);
            this.txtEntryQSLConfByR.TabIndex = 27;
            this.txtEntryQSLConfByR.KeyPress += new KeyPressEventHandler(this.txtEntryQSLConfByR_KeyPress);
            this.lblEntryQSLConfByR.AutoSize = true;
            this.lblEntryQSLConfByR.Location = new Point(86, 120);
            this.lblEntryQSLConfByR.Text = "QSLConfByR";
            this.txtEntryQSLConfByS.Location = new Point(162, 136);
            this.txtEntryQSLConfByS.Size = new Size(70, 20);
            this.txtEntryQSLConfByS.TabIndex = 28;
            this.txtEntryQSLConfByS.KeyPress += new KeyPressEventHandler(this.txtEntryQSLConfByS_KeyPress);
            this.lblEntryQSLConfByS.AutoSize = true;
            this.lblEntryQSLConfByS.Location = new Point(162, 120);
            this.lblEntryQSLConfByS.Text = "QSLConfByS";
            this.txtEntryQSLR.Location = new Point(238, 136);
            this.txtEntryQSLR.Size = new Size(70, 20);
            this.txtEntryQSLR.TabIndex = 29;
            this.txtEntryQSLR.KeyPress += new KeyPressEventHandler(this.txtEntryQSLR_KeyPress);
            this.lblEntryQSLR.AutoSize = true;
            this.lblEntryQSLR.Location = new Point(238, 120);
            this.lblEntryQSLR.Text = "QSLR";
            this.txtEntryQSLS.Location = new Point(314, 136);
            this.txtEntryQSLS.Size = new Size(70, 20);
            this.txtEntryQSLS.TabIndex = 30;
            this.txtEntryQSLS.KeyPress += new KeyPressEventHandler(this.txtEntryQSLS_KeyPress);
            this.lblEntryQSLS.AutoSize = true;
            this.lblEntryQSLS.Location = new Point(314, 120);
            this.lblEntryQSLS.Text = "QSLS";
            this.txtEntryQTHGroup.Location = new Point(390, 136);
            this.txtEntryQTHGroup.Size = new Size(70, 20);
            this.txtEntryQTHGroup.TabIndex = 31;
            this.txtEntryQTHGroup.KeyPress += new KeyPressEventHandler(this.txtEntryQTHGroup_KeyPress);
            this.lblEntryQTHGroup.AutoSize = true;
            this.lblEntryQTHGroup.Location = new Point(390, 120);
            this.lblEntryQTHGroup.Text = "QTHGroup";
            this.txtEntrySatName.Location = new Point(466, 136);
            this.txtEntrySatName.Size = new Size(70, 20);
            this.txtEntrySatName.TabIndex = 32;
            this.txtEntrySatName.KeyPress += new KeyPressEventHandler(this.txtEntrySatName_KeyPress);
            this.lblEntrySatName.AutoSize = true;
            this.lblEntrySatName.Location = new Point(466, 120);
            this.lblEntrySatName.Text = "SatName";
            this.txtEntrySerialNoR.Location = new Point(542, 136);
            this.txtEntrySerialNoR.Size = new Size(70, 20);
            this.txtEntrySerialNoR.TabIndex = 33;
            this.txtEntrySerialNoR.KeyPress += new KeyPressEventHandler(this.txtEntrySerialNoR_KeyPress);
            this.lblEntrySerialNoR.AutoSize = true;
            this.lblEntrySerialNoR.Location = new Point(542, 120);
            this.lblEntrySerialNoR.Text = "SerialNoR";
            this.txtEntrySPC.Location = new Point(618, 136);
            this.txtEntrySPC.Size = new Size(70, 20);
            this.txtEntrySPC.TabIndex = 34;
            this.txtEntrySPC.KeyPress += new KeyPressEventHandler(this.txtEntrySPC_KeyPress);
            this.lblEntrySPC.AutoSize = true;
            this.lblEntrySPC.Location = new Point(618, 120);
            this.lblEntrySPC.Text = "SPC";
            this.txtEntry1010.Location = new Point(694, 136);
            this.txtEntry1010.Size = new Size(70, 20);
            this.txtEntry1010.TabIndex = 35;
            this.txtEntry1010.KeyPress += new KeyPressEventHandler(this.txtEntry1010_KeyPress);
            this.txtEntry1010.TextChanged += new EventHandler(this.txtEntry1010_TextChanged);
            this.lblEntry1010.AutoSize = true;
            this.lblEntry1010.Location = new Point(694, 120);
            this.lblEntry1010.Text = "1010";
            this.txtEntryState.Location = new Point(770, 136);
            this.txtEntryState.Size = new Size(70, 20);
            this.txtEntryState.TabIndex = 36;
            this.txtEntryState.KeyPress += new KeyPressEventHandler(this.txtEntryState_KeyPress);
            this.txtEntryState.TextChanged += new EventHandler(this.txtEntryState_TextChanged);
            this.lblEntryState.AutoSize = true;
            this.lblEntryState.Location = new Point(770, 120);
            this.lblEntryState.Text = "State";
            this.txtEntryTimeOff.Location = new Point(846, 136);
            this.txtEntryTimeOff.Size = new Size(70, 20);
            this.txtEntryTimeOff.TabIndex = 37;
            this.txtEntryTimeOff.KeyPress += new KeyPressEventHandler(this.txtEntryTimeOff_KeyPress);
            this.lblEntryTimeOff.AutoSize = true;
            this.lblEntryTimeOff.Location = new Point(846, 120);
            this.lblEntryTimeOff.Text = "TimeOff";
            this.txtEntryCategory.Location = new Point(922, 136);
            this.txtEntryCategory.Size = new Size(70, 20);
            this.txtEntryCategory.TabIndex = 38;
            this.txtEntryCategory.KeyPress += new KeyPressEventHandler(this.txtEntryCategory_KeyPress);
            this.lblEntryCategory.AutoSize = true;
            this.lblEntryCategory.Location = new Point(922, 120);
            this.lblEntryCategory.Text = "Category";
            this.lblNew.AutoSize = true;
            this.lblNew.Location = new Point(293, 30);
            this.lblNew.Text = "new";
            this.lblNew.ForeColor = Color.Red;
            this.lblNew.Visible = false;
            this.lblNew2.AutoSize = true;
            this.lblNew2.Location = new Point(632, 30);
            this.lblNew2.Text = "new";
            this.lblNew2.ForeColor = Color.Red;
            this.lblNew2.Visible = false;
            this.lblDialogue.AutoSize = false;
            this.lblDialogue.Location = new Point(10, 170);
            this.lblDialogue.Text = "";
            this.lblDialogue.Size = new Size(460, 70);
            this.lblDialogue.Font = new Font(Font.FontFamily, 12F, FontStyle.Bold);
            this.lblDialogue.Click += new EventHandler(this.lblDialogue_Click);
            this.lblSmallDialogue.AutoSize = false;
            this.lblSmallDialogue.Location = new Point(480, 170);
            this.lblSmallDialogue.Text = "";
            this.lblSmallDialogue.Size = new Size(300, 20);
            this.lblPossibleDuplicates.AutoSize = false;
            this.lblPossibleDuplicates.Location = new Point(480, 192);
            this.lblPossibleDuplicates.Text = "";
            this.lblPossibleDuplicates.Size = new Size(300, 20);
            this.lblFormBearing.AutoSize = true;
            this.lblFormBearing.Location = new Point(790, 170);
            this.lblFormBearing.Text = "Bearing:";
            this.lblFormBearing.TextChanged += new EventHandler(this.lblFormBearing_TextChanged);
            this.lblFormBearing.Click += new EventHandler(this.lblFormBearing_Click);
            this.lblOperatingTime.AutoSize = true;
            this.lblOperatingTime.Location = new Point(790, 192);
            this.lblOperatingTime.Text = "Op Time: 0:00";
            this.lblOperatingTime.Click += new EventHandler(this.lblOperatingTime_Click);
            this.lblUTCTime.AutoSize = true;
            this.lblUTCTime.Location = new Point(930, 170);
            this.lblUTCTime.Text = "UTC";
            this.lblUTCTime.AutoSize = true;
            this.lblRate.AutoSize = true;
            this.lblRate.Location = new Point(930, 192);
            this.lblRate.Text = "Rate: 0/hr";
            this.lblRate.AutoSize = true;
            this.lblDXList.AutoSize = true;
            this.lblDXList.Location = new Point(640, 250);
            this.lblDXList.Text = "DX - 0";
            this.lblDXList.AutoSize = true;
            this.btnOpTime.Location = new Point(790, 216);
            this.btnOpTime.Size = new Size(140, 25);
            this.btnOpTime.Text = "Start tracking op time";
            this.btnOpTime.TabStop = false;
            this.btnOpTime.Click += new EventHandler(this.btnOpTime_Click);
            this.btnClear.Location = new Point(480, 216);
            this.btnClear.Size = new Size(90, 25);
            this.btnClear.Text = "Clear";
            this.btnClear.TabStop = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnSpotLast.Location = new Point(580, 216);
            this.btnSpotLast.Size = new Size(90, 25);
            this.btnSpotLast.Text = "Spot last";
            this.btnSpotLast.TabStop = false;
            this.btnSpotLast.Click += new EventHandler(this.btnSpotLast_Click);
            this.pnlSections.Location = new Point(10, 250);
            this.pnlSections.Name = "pnlSections";
            this.pnlSections.Size = new Size(620, 150);
            this.lstCountryWorked.Location = new Point(640, 266);
            this.lstCountryWorked.Name = "lstCountryWorked";
            this.lstCountryWorked.Size = new Size(150, 134);
            this.lstCountryWorked.TabStop = false;
            this.lstCountryWorked.SelectedIndexChanged += new EventHandler(this.lstCountryWorked_SelectedIndexChanged);
            this.lvDXSpot.Location = new Point(800, 250);
            this.lvDXSpot.Name = "lvDXSpot";
            this.lvDXSpot.Size = new Size(280, 150);
            this.lvDXSpot.View = View.Details;
            this.lvDXSpot.FullRowSelect = true;
            this.lvDXSpot.TabStop = false;
            this.lvDXSpot.Columns.Add("Time", 45);
            this.lvDXSpot.Columns.Add("Freq", 60);
            this.lvDXSpot.Columns.Add("Call", 70);
            this.lvDXSpot.Columns.Add("Comment", 70);
            this.lvDXSpot.Columns.Add("Spotter", 60);
            this.lvDXSpot.Click += new EventHandler(this.lvDXSpot_Click);
            this.lvDXSpot.KeyPress += new KeyPressEventHandler(this.lvDXSpot_KeyPress);
            this.listView1.Location = new Point(10, 410);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(1070, 270);
            this.listView1.View = View.Details;
            this.listView1.FullRowSelect = true;
            this.listView1.AllowColumnReorder = true;
            this.listView1.TabStop = false;
            this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.ColumnWidthChanged += new ColumnWidthChangedEventHandler(this.listView1_ColumnWidthChanged);
            this.listView1.ColumnReordered += new ColumnReorderedEventHandler(this.listView1_ColumnReordered);
            this.fileToolStripMenuItem.Text = "&File";
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {this.historyFileToolStripMenuItem, this.transferViaAPIToolStripMenuItem, this.webUploadContestStatusToolStripMenuItem, this.n3FJPHTMLFormattedToolStripMenuItem, this.otherOnlineScoreSitesToolStripMenuItem});
            this.historyFileToolStripMenuItem.Text = "History file";
            this.historyFileToolStripMenuItem.Click += new EventHandler(this.historyFileToolStripMenuItem_Click);
            this.transferViaAPIToolStripMenuItem.Text = "Transfer via API";
            this.transferViaAPIToolStripMenuItem.Click += new EventHandler(this.transferViaAPIToolStripMenuItem_Click);
            this.webUploadContestStatusToolStripMenuItem.Text = "Web upload of contest status";
            this.webUploadContestStatusToolStripMenuItem.Click += new EventHandler(this.webUploadContestStatusToolStripMenuItem_Click);
            this.n3FJPHTMLFormattedToolStripMenuItem.Text = "HTML formatted status upload";
            this.n3FJPHTMLFormattedToolStripMenuItem.Click += new EventHandler(this.n3FJPHTMLFormattedToolStripMenuItem_Click);
            this.otherOnlineScoreSitesToolStripMenuItem.Text = "Other online score sites";
            this.otherOnlineScoreSitesToolStripMenuItem.Click += new EventHandler(this.otherOnlineScoreSitesToolStripMenuItem_Click);
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {this.rSTDefaultsToolStripMenuItem, this.recordRSTToolStripMenuItem, this.leapOverRSTFieldToolStripMenuItem, this.qSOsHrRateThisPCOnlyToolStripMenuItem, this.superCheckPartialToolStripMenuItem, this.voiceNavigationToolStripMenuItem, this.applicationProgramInterfaceAPIToolStripMenuItem, this.widthsToolStripMenuItem, this.orderToolStripMenuItem});
            this.rSTDefaultsToolStripMenuItem.Text = "RST defaults";
            this.rSTDefaultsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {this.cWToolStripMenuItem, this.phoneToolStripMenuItem, this.digitalToolStripMenuItem});
            this.cWToolStripMenuItem.Text = "CW";
            this.cWToolStripMenuItem.Click += new EventHandler(this.cWToolStripMenuItem_Click);
            this.phoneToolStripMenuItem.Text = "Phone";
            this.phoneToolStripMenuItem.Click += new EventHandler(this.phoneToolStripMenuItem_Click);
            this.digitalToolStripMenuItem.Text = "Digital";
            this.digitalToolStripMenuItem.Click += new EventHandler(this.digitalToolStripMenuItem_Click);
            this.recordRSTToolStripMenuItem.Text = "Record RST";
            this.recordRSTToolStripMenuItem.Click += new EventHandler(this.recordRSTToolStripMenuItem_Click);
            this.recordRSTToolStripMenuItem.Checked = true;
            this.leapOverRSTFieldToolStripMenuItem.Text = "Leap over RST fields";
            this.leapOverRSTFieldToolStripMenuItem.Click += new EventHandler(this.leapOverRSTFieldToolStripMenuItem_Click);
            this.qSOsHrRateThisPCOnlyToolStripMenuItem.Text = "QSOs/hr rate this PC only";
            this.qSOsHrRateThisPCOnlyToolStripMenuItem.Click += new EventHandler(this.qSOsHrRateThisPCOnlyToolStripMenuItem_Click);
            this.superCheckPartialToolStripMenuItem.Text = "Super check partial";
            this.superCheckPartialToolStripMenuItem.Click += new EventHandler(this.superCheckPartialToolStripMenuItem_Click);
            this.voiceNavigationToolStripMenuItem.Text = "Voice navigation";
            this.voiceNavigationToolStripMenuItem.Click += new EventHandler(this.voiceNavigationToolStripMenuItem_Click);
            this.applicationProgramInterfaceAPIToolStripMenuItem.Text = "Application program interface (API)";
            this.applicationProgramInterfaceAPIToolStripMenuItem.Click += new EventHandler(this.applicationProgramInterfaceAPIToolStripMenuItem_Click);
            this.widthsToolStripMenuItem.Text = "Reset column widths";
            this.widthsToolStripMenuItem.Click += new EventHandler(this.widthsToolStripMenuItem_Click);
            this.orderToolStripMenuItem.Text = "Reset column order";
            this.orderToolStripMenuItem.Click += new EventHandler(this.orderToolStripMenuItem_Click);
            this.viewToolStripMenuItem.Text = "&View";
            this.viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {this.statisticsToolStripMenuItem, this.graphToolStripMenuItem1, this.dXSpotsSummaryGraphToolStripMenuItem, this.countryListToolStripMenuItem, this.frequencyPrivilegesToolStripMenuItem, this.mapToolStripMenuItem1});
            this.statisticsToolStripMenuItem.Text = "Statistics";
            this.statisticsToolStripMenuItem.Click += new EventHandler(this.statisticsToolStripMenuItem_Click);
            this.graphToolStripMenuItem1.Text = "Graph";
            this.graphToolStripMenuItem1.Click += new EventHandler(this.graphToolStripMenuItem1_Click);
            this.dXSpotsSummaryGraphToolStripMenuItem.Text = "DX spots summary graph";
            this.dXSpotsSummaryGraphToolStripMenuItem.Click += new EventHandler(this.dXSpotsSummaryGraphToolStripMenuItem_Click);
            this.countryListToolStripMenuItem.Text = "Country list";
            this.countryListToolStripMenuItem.Click += new EventHandler(this.countryListToolStripMenuItem_Click);
            this.frequencyPrivilegesToolStripMenuItem.Text = "Frequency privileges";
            this.frequencyPrivilegesToolStripMenuItem.Click += new EventHandler(this.frequencyPrivilegesToolStripMenuItem_Click);
            this.mapToolStripMenuItem1.Text = "Map";
            this.mapToolStripMenuItem1.Click += new EventHandler(this.mapToolStripMenuItem1_Click);
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {this.aboutToolStripMenuItem, this.veiwOnlineHelpToolStripMenuItem, this.preContestChecklistOnLineToolStripMenuItem, this.donateToolStripMenuItem, this.registerToolStripMenuItem});
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
            this.veiwOnlineHelpToolStripMenuItem.Text = "View online help";
            this.veiwOnlineHelpToolStripMenuItem.Click += new EventHandler(this.veiwOnlineHelpToolStripMenuItem_Click);
            this.preContestChecklistOnLineToolStripMenuItem.Text = "Pre-contest checklist on line";
            this.preContestChecklistOnLineToolStripMenuItem.Click += new EventHandler(this.preContestChecklistOnLineToolStripMenuItem_Click);
            this.donateToolStripMenuItem.Text = "Donate";
            this.donateToolStripMenuItem.Click += new EventHandler(this.donateToolStripMenuItem_Click);
            this.registerToolStripMenuItem.Text = "Register";
            this.registerToolStripMenuItem.Click += new EventHandler(this.registerToolStripMenuItem_Click);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {this.fileToolStripMenuItem, this.settingsToolStripMenuItem, this.viewToolStripMenuItem, this.helpToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.ItemClicked += new ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            this.fileTimer.Interval = 3000;
            this.fileTimer.Tick += new EventHandler(this.fileTimer_Tick);
            this.tmrWinkeyStatus.Interval = 50;
            this.tmrWinkeyStatus.Tick += new EventHandler(this.tmrWinkeyStatus_Tick);
            this.LooptimerDelay.Interval = 1000;
            this.LooptimerDelay.Tick += new EventHandler(this.LooptimerDelay_Tick);
            this.tmrTCPCheckRequest.Interval = 5000;
            this.tmrTCPCheckRequest.Tick += new EventHandler(this.tmrTCPCheckRequest_Tick);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1090, 690);
            this.Controls.AddRange(new Control[] {
            this.txtEntryCall,
            this.lblEntryCall,
            this.txtEntryRSTR,
            this.lblEntryRSTR,
            this.txtEntryRSTS,
            this.lblEntryRSTS,
            this.txtEntrySpcNum,
            this.lblEntrySpcNum,
            this.txtEntryBand,
            this.lblEntryBand,
            this.txtEntryMode,
            this.lblMode,
            this.txtEntryFrequency,
            this.lblEntryFrequency,
            this.txtEntryCountryWorked,
            this.lblEntryCountryWorked,
            this.txtEntryNameR,
            this.lblEntryNameR,
            this.txtEntryClass,
            this.lblEntryClass,
            this.txtEntryCQZone,
            this.lblEntryCQZone,
            this.txtEntryITUz,
            this.lblEntryITUz,
            this.txtEntryIOTA,
            this.lblEntryIOTA,
            this.txtEntryLightHouse,
            this.lblEntryLightHouse,
            this.txtEntryOther1,
            this.lblEntryOther1,
            this.txtEntryOther2,
            this.lblEntryOther2,
            this.txtEntryOther3,
            this.lblEntryOther3,
            this.txtEntryOther4,
            this.lblEntryOther4,
            this.txtEntryOther5,
            this.lblEntryOther5,
            this.txtEntryOther6,
            this.lblEntryOther6,
            this.txtEntryOther7,
            this.lblEntryOther7,
            this.txtEntryOther8,
            this.lblEntryOther8,
            this.txtEntryPoints,
            this.lblEntryPoints,
            this.txtEntryPower,
            this.lblEntryPower,
            this.txtEntryPrecedence,
            this.lblEntryPrecedence,
            this.txtEntryPrefix,
            this.lblEntryPrefix,
            this.txtEntryPropMode,
            this.lblEntryPropMode,
            this.txtEntryQSLConfByR,
            this.lblEntryQSLConfByR,
            this.txtEntryQSLConfByS,
            this.lblEntryQSLConfByS,
            this.txtEntryQSLR,
            this.lblEntryQSLR,
            this.txtEntryQSLS,
            this.lblEntryQSLS,
            this.txtEntryQTHGroup,
            this.lblEntryQTHGroup,
            this.txtEntrySatName,
            this.lblEntrySatName,
            this.txtEntrySerialNoR,
            this.lblEntrySerialNoR,
            this.txtEntrySPC,
            this.lblEntrySPC,
            this.txtEntry1010,
            this.lblEntry1010,
            this.txtEntryState,
            this.lblEntryState,
            this.txtEntryTimeOff,
            this.lblEntryTimeOff,
            this.txtEntryCategory,
            this.lblEntryCategory,
            this.lblNew,
            this.lblNew2,
            this.lblDialogue,
            this.lblSmallDialogue,
            this.lblPossibleDuplicates,
            this.lblFormBearing,
            this.lblOperatingTime,
            this.lblUTCTime,
            this.lblRate,
            this.lblDXList,
            this.btnOpTime,
            this.btnClear,
            this.btnSpotLast,
            this.pnlSections,
            this.lstCountryWorked,
            this.lvDXSpot,
            this.listView1,
            this.menuStrip1,
            });
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.ResizeBegin += new EventHandler(this.Form1_ResizeBegin);
            this.ResizeEnd += new EventHandler(this.Form1_ResizeEnd);
            this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            this.KeyDown += new KeyEventHandler(this.Form1_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal TextBox txtEntryCall;
        internal Label lblEntryCall;
        internal TextBox txtEntryRSTR;
        internal Label lblEntryRSTR;
        internal TextBox txtEntryRSTS;
        internal Label lblEntryRSTS;
        internal TextBox txtEntrySpcNum;
        internal Label lblEntrySpcNum;
        internal TextBox txtEntryBand;
        internal Label lblEntryBand;
        internal TextBox txtEntryMode;
        internal Label lblMode;
        internal TextBox txtEntryFrequency;
        internal Label lblEntryFrequency;
        internal TextBox txtEntryCountryWorked;
        internal Label lblEntryCountryWorked;
        internal TextBox txtEntryNameR;
        internal Label lblEntryNameR;
        internal TextBox txtEntryClass;
        internal Label lblEntryClass;
        internal TextBox txtEntryCQZone;
        internal Label lblEntryCQZone;
        internal TextBox txtEntryITUz;
        internal Label lblEntryITUz;
        internal TextBox txtEntryIOTA;
        internal Label lblEntryIOTA;
        internal TextBox txtEntryLightHouse;
        internal Label lblEntryLightHouse;
        internal TextBox txtEntryOther1;
        internal Label lblEntryOther1;
        internal TextBox txtEntryOther2;
        internal Label lblEntryOther2;
        internal TextBox txtEntryOther3;
        internal Label lblEntryOther3;
        internal TextBox txtEntryOther4;
        internal Label lblEntryOther4;
        internal TextBox txtEntryOther5;
        internal Label lblEntryOther5;
        internal TextBox txtEntryOther6;
        internal Label lblEntryOther6;
        internal TextBox txtEntryOther7;
        internal Label lblEntryOther7;
        internal TextBox txtEntryOther8;
        internal Label lblEntryOther8;
        internal TextBox txtEntryPoints;
        internal Label lblEntryPoints;
        internal TextBox txtEntryPower;
        internal Label lblEntryPower;
        internal TextBox txtEntryPrecedence;
        internal Label lblEntryPrecedence;
        internal TextBox txtEntryPrefix;
        internal Label lblEntryPrefix;
        internal TextBox txtEntryPropMode;
        internal Label lblEntryPropMode;
        internal TextBox txtEntryQSLConfByR;
        internal Label lblEntryQSLConfByR;
        internal TextBox txtEntryQSLConfByS;
        internal Label lblEntryQSLConfByS;
        internal TextBox txtEntryQSLR;
        internal Label lblEntryQSLR;
        internal TextBox txtEntryQSLS;
        internal Label lblEntryQSLS;
        internal TextBox txtEntryQTHGroup;
        internal Label lblEntryQTHGroup;
        internal TextBox txtEntrySatName;
        internal Label lblEntrySatName;
        internal TextBox txtEntrySerialNoR;
        internal Label lblEntrySerialNoR;
        internal TextBox txtEntrySPC;
        internal Label lblEntrySPC;
        internal TextBox txtEntry1010;
        internal Label lblEntry1010;
        internal TextBox txtEntryState;
        internal Label lblEntryState;
        internal TextBox txtEntryTimeOff;
        internal Label lblEntryTimeOff;
        internal TextBox txtEntryCategory;
        internal Label lblEntryCategory;
        internal Label lblNew;
        internal Label lblNew2;
        internal Label lblDialogue;
        internal Label lblSmallDialogue;
        internal Label lblPossibleDuplicates;
        internal Label lblFormBearing;
        internal Label lblOperatingTime;
        internal Label lblUTCTime;
        internal Label lblRate;
        internal Label lblDXList;
        internal Button btnOpTime;
        internal Button btnClear;
        internal Button btnSpotLast;
        internal Panel pnlSections;
        internal ListBox lstCountryWorked;
        internal ListView lvDXSpot;
        internal ListView listView1;
        internal MenuStrip menuStrip1;
        internal ToolStripMenuItem fileToolStripMenuItem;
        internal ToolStripMenuItem historyFileToolStripMenuItem;
        internal ToolStripMenuItem transferViaAPIToolStripMenuItem;
        internal ToolStripMenuItem webUploadContestStatusToolStripMenuItem;
        internal ToolStripMenuItem n3FJPHTMLFormattedToolStripMenuItem;
        internal ToolStripMenuItem otherOnlineScoreSitesToolStripMenuItem;
        internal ToolStripMenuItem settingsToolStripMenuItem;
        internal ToolStripMenuItem rSTDefaultsToolStripMenuItem;
        internal ToolStripMenuItem cWToolStripMenuItem;
        internal ToolStripMenuItem phoneToolStripMenuItem;
        internal ToolStripMenuItem digitalToolStripMenuItem;
        internal ToolStripMenuItem recordRSTToolStripMenuItem;
        internal ToolStripMenuItem leapOverRSTFieldToolStripMenuItem;
        internal ToolStripMenuItem qSOsHrRateThisPCOnlyToolStripMenuItem;
        internal ToolStripMenuItem superCheckPartialToolStripMenuItem;
        internal ToolStripMenuItem voiceNavigationToolStripMenuItem;
        internal ToolStripMenuItem applicationProgramInterfaceAPIToolStripMenuItem;
        internal ToolStripMenuItem widthsToolStripMenuItem;
        internal ToolStripMenuItem orderToolStripMenuItem;
        internal ToolStripMenuItem viewToolStripMenuItem;
        internal ToolStripMenuItem statisticsToolStripMenuItem;
        internal ToolStripMenuItem graphToolStripMenuItem1;
        internal ToolStripMenuItem dXSpotsSummaryGraphToolStripMenuItem;
        internal ToolStripMenuItem countryListToolStripMenuItem;
        internal ToolStripMenuItem frequencyPrivilegesToolStripMenuItem;
        internal ToolStripMenuItem mapToolStripMenuItem1;
        internal ToolStripMenuItem helpToolStripMenuItem;
        internal ToolStripMenuItem aboutToolStripMenuItem;
        internal ToolStripMenuItem veiwOnlineHelpToolStripMenuItem;
        internal ToolStripMenuItem preContestChecklistOnLineToolStripMenuItem;
        internal ToolStripMenuItem donateToolStripMenuItem;
        internal ToolStripMenuItem registerToolStripMenuItem;
        internal Timer fileTimer;
        internal Timer tmrWinkeyStatus;
        internal Timer LooptimerDelay;
        internal Timer tmrTCPCheckRequest;
    }
}
