namespace ZVTMachine {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.IO;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    
    
    
    
    
    public partial class ErweiterungsForm
    {
        
        private System.Windows.Forms.TabControl tabControl1;
        
        private System.Windows.Forms.TabPage tabPage2;
        
        private System.Windows.Forms.TabPage tabPage1;
        
        private System.Windows.Forms.Button buttonFunktionenCancel;
        
        private System.Windows.Forms.Button buttonFunktionenOK;
        
        private System.Windows.Forms.Label label3;
        
        private System.Windows.Forms.RadioButton radioButton2;
        
        private System.Windows.Forms.RadioButton radioButton1;
        
        private System.Windows.Forms.Label label2;
        
        private System.Windows.Forms.Label label1;
        
        private System.Windows.Forms.TextBox textBoxFunctions;
        
        private System.Windows.Forms.Label labelPort;
        
        private System.Windows.Forms.ComboBox comboBoxPort;
        
        private System.Windows.Forms.Button buttonEinstellungenCancel;
        
        private System.Windows.Forms.Button buttonEinstellungenOK;
        
        private System.Windows.Forms.Button buttonSumFile;

        public System.Windows.Forms.TextBox textBoxSumFile;
        
        private System.Windows.Forms.Label labelSumFile;
        
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        
        private System.Windows.Forms.Button buttonDataTrafficLogFile;
        
        public System.Windows.Forms.TextBox textBoxDataTrafficLogFile;
        
        private System.Windows.Forms.Label labelDataTrafficLogFile;
        
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        
        private System.Windows.Forms.CheckBox checkBox1;
        
        private System.Windows.Forms.Button buttonEndOfDayLogFile;

        public System.Windows.Forms.TextBox textBoxEndOfDayLogFile;
        
        private System.Windows.Forms.Label labelEndOfDayLogFile;
        
        private System.Windows.Forms.TabPage tabPage3;
        
        private System.Windows.Forms.Button buttonEndOfDayProtocol;
        
        private System.Windows.Forms.Button buttonDataTrafficProtocol;
        
        private System.Windows.Forms.Label label6;
        
        private System.Windows.Forms.Label label5;
        
        private System.Windows.Forms.Label label4;
        
        private System.Windows.Forms.TextBox textBoxProtocol;
        
        private System.Windows.Forms.TextBox textBoxSearchText;
        
        private System.Windows.Forms.Label labelSearchText;
        
        private System.Windows.Forms.Button buttonSearchFurther;
        
        private System.Windows.Forms.Button buttonSearch;
        
        private System.Windows.Forms.Button buttonPrint;
        
        private System.Windows.Forms.Button buttonBonsLogFile;

        public System.Windows.Forms.TextBox textBoxBonsLogFile;
        
        private System.Windows.Forms.Label labelBonsLogFile;
        
        private System.Windows.Forms.Button buttonBonsProtocol;
        
        private System.Windows.Forms.RadioButton radioButton3;
        
        private System.ComponentModel.Container components;

		private int searchPos;

		private int printPos;
		
		private System.Drawing.Printing.PrintDocument printDocument1;

        private System.Threading.ManualResetEvent informEvent;
        private System.Threading.Thread informThread;
		private System.Threading.Thread processThread;
        
        public ErweiterungsForm()
        {
			this.searchPos = 0;
            this.informEvent = new System.Threading.ManualResetEvent(false);
            this.informThread = null;
            this.processThread = null;
            bool initialized = false;
            try
            {
                this.InitializeComponent();
                this.InitializeContinue();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }
        
        private void DisposeComponents()
        {
            System.ComponentModel.Container container = this.components;
            if ((container != null))
            {
                container.Dispose();
            }
        }
        
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.buttonFunktionenCancel = new System.Windows.Forms.Button();
            this.buttonFunktionenOK = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxFunctions = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.buttonEinstellungenCancel = new System.Windows.Forms.Button();
            this.buttonEinstellungenOK = new System.Windows.Forms.Button();
            this.buttonBonsLogFile = new System.Windows.Forms.Button();
            this.buttonEndOfDayLogFile = new System.Windows.Forms.Button();
            this.buttonDataTrafficLogFile = new System.Windows.Forms.Button();
            this.buttonSumFile = new System.Windows.Forms.Button();
            this.textBoxBonsLogFile = new System.Windows.Forms.TextBox();
            this.labelBonsLogFile = new System.Windows.Forms.Label();
            this.textBoxEndOfDayLogFile = new System.Windows.Forms.TextBox();
            this.labelEndOfDayLogFile = new System.Windows.Forms.Label();
            this.textBoxDataTrafficLogFile = new System.Windows.Forms.TextBox();
            this.labelDataTrafficLogFile = new System.Windows.Forms.Label();
            this.textBoxSumFile = new System.Windows.Forms.TextBox();
            this.labelSumFile = new System.Windows.Forms.Label();
            this.labelPort = new System.Windows.Forms.Label();
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.textBoxSearchText = new System.Windows.Forms.TextBox();
            this.labelSearchText = new System.Windows.Forms.Label();
            this.buttonSearchFurther = new System.Windows.Forms.Button();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.buttonBonsProtocol = new System.Windows.Forms.Button();
            this.buttonEndOfDayProtocol = new System.Windows.Forms.Button();
            this.buttonDataTrafficProtocol = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxProtocol = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            //  
            // tabControl1
            //  
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(784, 562);
            this.tabControl1.TabIndex = 0;
            //  
            // tabPage1
            //  
            this.tabPage1.Controls.Add(this.buttonFunktionenCancel);
            this.tabPage1.Controls.Add(this.buttonFunktionenOK);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.radioButton3);
            this.tabPage1.Controls.Add(this.radioButton2);
            this.tabPage1.Controls.Add(this.radioButton1);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.textBoxFunctions);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(776, 536);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Funktionen";
            this.tabPage1.UseVisualStyleBackColor = true;
            //  
            // buttonFunktionenCancel
            //  
            this.buttonFunktionenCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonFunktionenCancel.Location = new System.Drawing.Point(667, 498);
            this.buttonFunktionenCancel.Name = "buttonFunktionenCancel";
            this.buttonFunktionenCancel.Size = new System.Drawing.Size(100, 30);
            this.buttonFunktionenCancel.TabIndex = 7;
            this.buttonFunktionenCancel.Text = "Abbrechen";
            this.buttonFunktionenCancel.UseVisualStyleBackColor = true;
            this.buttonFunktionenCancel.Click += this.buttonFunktionenCancel_Click;
            //  
            // buttonFunktionenOK
            //  
            this.buttonFunktionenOK.Location = new System.Drawing.Point(561, 498);
            this.buttonFunktionenOK.Name = "buttonFunktionenOK";
            this.buttonFunktionenOK.Size = new System.Drawing.Size(100, 30);
            this.buttonFunktionenOK.TabIndex = 6;
            this.buttonFunktionenOK.Text = "OK";
            this.buttonFunktionenOK.UseVisualStyleBackColor = true;
            this.buttonFunktionenOK.Click += this.buttonFunktionenOK_Click;
            //  
            // label3
            //  
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(8, 487);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(758, 2);
            this.label3.TabIndex = 5;
            //  
            // radioButton2
            //  
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton2.Location = new System.Drawing.Point(602, 60);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(114, 21);
            this.radioButton2.TabIndex = 4;
            this.radioButton2.Text = "Kassenschnitt";
            this.radioButton2.UseVisualStyleBackColor = true;
            //  
            // radioButton1
            //  
            this.radioButton1.AutoSize = true;
            this.radioButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton1.Location = new System.Drawing.Point(602, 30);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(92, 21);
            this.radioButton1.TabIndex = 3;
            this.radioButton1.Text = "Diagnostik";
            this.radioButton1.UseVisualStyleBackColor = true;
            //  
            // label2
            //  
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(68, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(698, 2);
            this.label2.TabIndex = 1;
            //  
            // label1
            //  
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Information";
            //  
            // textBoxFunctions
            //  
            this.textBoxFunctions.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFunctions.Location = new System.Drawing.Point(8, 24);
            this.textBoxFunctions.Multiline = true;
            this.textBoxFunctions.Name = "textBoxFunctions";
            this.textBoxFunctions.ReadOnly = true;
            this.textBoxFunctions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxFunctions.Size = new System.Drawing.Size(581, 456);
            this.textBoxFunctions.TabIndex = 2;
            this.textBoxFunctions.TabStop = false;
            //  
            // tabPage2
            //  
            this.tabPage2.Controls.Add(this.checkBox1);
            this.tabPage2.Controls.Add(this.buttonEinstellungenCancel);
            this.tabPage2.Controls.Add(this.buttonEinstellungenOK);
            this.tabPage2.Controls.Add(this.buttonBonsLogFile);
            this.tabPage2.Controls.Add(this.buttonEndOfDayLogFile);
            this.tabPage2.Controls.Add(this.buttonDataTrafficLogFile);
            this.tabPage2.Controls.Add(this.buttonSumFile);
            this.tabPage2.Controls.Add(this.textBoxBonsLogFile);
            this.tabPage2.Controls.Add(this.labelBonsLogFile);
            this.tabPage2.Controls.Add(this.textBoxEndOfDayLogFile);
            this.tabPage2.Controls.Add(this.labelEndOfDayLogFile);
            this.tabPage2.Controls.Add(this.textBoxDataTrafficLogFile);
            this.tabPage2.Controls.Add(this.labelDataTrafficLogFile);
            this.tabPage2.Controls.Add(this.textBoxSumFile);
            this.tabPage2.Controls.Add(this.labelSumFile);
            this.tabPage2.Controls.Add(this.labelPort);
            this.tabPage2.Controls.Add(this.comboBoxPort);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(776, 536);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Einstellungen";
            this.tabPage2.UseVisualStyleBackColor = true;
            //  
            // checkBox1
            //  
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(516, 27);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(252, 17);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "Ergebnisse auf dem Kassenterminal ausdrucken";
            this.checkBox1.UseVisualStyleBackColor = true;
            //  
            // buttonEinstellungenCancel
            //  
            this.buttonEinstellungenCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonEinstellungenCancel.Location = new System.Drawing.Point(671, 500);
            this.buttonEinstellungenCancel.Name = "buttonEinstellungenCancel";
            this.buttonEinstellungenCancel.Size = new System.Drawing.Size(100, 30);
            this.buttonEinstellungenCancel.TabIndex = 16;
            this.buttonEinstellungenCancel.Text = "Abbrechen";
            this.buttonEinstellungenCancel.UseVisualStyleBackColor = true;
            //  
            // buttonEinstellungenOK
            //  
            this.buttonEinstellungenOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonEinstellungenOK.Location = new System.Drawing.Point(565, 500);
            this.buttonEinstellungenOK.Name = "buttonEinstellungenOK";
            this.buttonEinstellungenOK.Size = new System.Drawing.Size(100, 30);
            this.buttonEinstellungenOK.TabIndex = 15;
            this.buttonEinstellungenOK.Text = "OK";
            this.buttonEinstellungenOK.UseVisualStyleBackColor = true;
            this.buttonEinstellungenOK.Click += this.buttonEinstellungenOK_Click;
            //  
            // buttonBonsLogFile
            //  
            this.buttonBonsLogFile.Location = new System.Drawing.Point(661, 215);
            this.buttonBonsLogFile.Name = "buttonBonsLogFile";
            this.buttonBonsLogFile.Size = new System.Drawing.Size(107, 23);
            this.buttonBonsLogFile.TabIndex = 14;
            this.buttonBonsLogFile.Text = "Durchsuchen";
            this.buttonBonsLogFile.UseVisualStyleBackColor = true;
            this.buttonBonsLogFile.Click += this.buttonBonsLogFile_Click;
            //  
            // buttonEndOfDayLogFile
            //  
            this.buttonEndOfDayLogFile.Location = new System.Drawing.Point(661, 164);
            this.buttonEndOfDayLogFile.Name = "buttonEndOfDayLogFile";
            this.buttonEndOfDayLogFile.Size = new System.Drawing.Size(107, 23);
            this.buttonEndOfDayLogFile.TabIndex = 11;
            this.buttonEndOfDayLogFile.Text = "Durchsuchen";
            this.buttonEndOfDayLogFile.UseVisualStyleBackColor = true;
            this.buttonEndOfDayLogFile.Click += this.buttonEndOfDayLogFile_Click;
            //  
            // buttonDataTrafficLogFile
            //  
            this.buttonDataTrafficLogFile.Location = new System.Drawing.Point(661, 115);
            this.buttonDataTrafficLogFile.Name = "buttonDataTrafficLogFile";
            this.buttonDataTrafficLogFile.Size = new System.Drawing.Size(107, 23);
            this.buttonDataTrafficLogFile.TabIndex = 8;
            this.buttonDataTrafficLogFile.Text = "Durchsuchen";
            this.buttonDataTrafficLogFile.UseVisualStyleBackColor = true;
            this.buttonDataTrafficLogFile.Click += this.buttonDataTrafficLogFile_Click;
            //  
            // buttonSumFile
            //  
            this.buttonSumFile.Location = new System.Drawing.Point(661, 69);
            this.buttonSumFile.Name = "buttonSumFile";
            this.buttonSumFile.Size = new System.Drawing.Size(107, 23);
            this.buttonSumFile.TabIndex = 5;
            this.buttonSumFile.Text = "Durchsuchen";
            this.buttonSumFile.UseVisualStyleBackColor = true;
            this.buttonSumFile.Click += this.buttonSumFile_Click;
            //  
            // textBoxBonsLogFile
            //  
            this.textBoxBonsLogFile.Location = new System.Drawing.Point(8, 217);
            this.textBoxBonsLogFile.Name = "textBoxBonsLogFile";
            this.textBoxBonsLogFile.Size = new System.Drawing.Size(650, 20);
            this.textBoxBonsLogFile.TabIndex = 13;
            //  
            // labelBonsLogFile
            //  
            this.labelBonsLogFile.AutoSize = true;
            this.labelBonsLogFile.Location = new System.Drawing.Point(5, 200);
            this.labelBonsLogFile.Name = "labelBonsLogFile";
            this.labelBonsLogFile.Size = new System.Drawing.Size(90, 13);
            this.labelBonsLogFile.TabIndex = 12;
            this.labelBonsLogFile.Text = "Logdatei für Bons";
            //  
            // textBoxEndOfDayLogFile
            //  
            this.textBoxEndOfDayLogFile.Location = new System.Drawing.Point(8, 166);
            this.textBoxEndOfDayLogFile.Name = "textBoxEndOfDayLogFile";
            this.textBoxEndOfDayLogFile.Size = new System.Drawing.Size(650, 20);
            this.textBoxEndOfDayLogFile.TabIndex = 10;
            //  
            // labelEndOfDayLogFile
            //  
            this.labelEndOfDayLogFile.AutoSize = true;
            this.labelEndOfDayLogFile.Location = new System.Drawing.Point(5, 149);
            this.labelEndOfDayLogFile.Name = "labelEndOfDayLogFile";
            this.labelEndOfDayLogFile.Size = new System.Drawing.Size(144, 13);
            this.labelEndOfDayLogFile.TabIndex = 9;
            this.labelEndOfDayLogFile.Text = "Logdatei für Kassenschnitten";
            //  
            // textBoxDataTrafficLogFile
            //  
            this.textBoxDataTrafficLogFile.Location = new System.Drawing.Point(8, 117);
            this.textBoxDataTrafficLogFile.Name = "textBoxDataTrafficLogFile";
            this.textBoxDataTrafficLogFile.Size = new System.Drawing.Size(650, 20);
            this.textBoxDataTrafficLogFile.TabIndex = 7;
            //  
            // labelDataTrafficLogFile
            //  
            this.labelDataTrafficLogFile.AutoSize = true;
            this.labelDataTrafficLogFile.Location = new System.Drawing.Point(5, 100);
            this.labelDataTrafficLogFile.Name = "labelDataTrafficLogFile";
            this.labelDataTrafficLogFile.Size = new System.Drawing.Size(131, 13);
            this.labelDataTrafficLogFile.TabIndex = 6;
            this.labelDataTrafficLogFile.Text = "Logdatei für Datenverkehr";
            //  
            // textBoxSumFile
            //  
            this.textBoxSumFile.Location = new System.Drawing.Point(8, 71);
            this.textBoxSumFile.Name = "textBoxSumFile";
            this.textBoxSumFile.Size = new System.Drawing.Size(650, 20);
            this.textBoxSumFile.TabIndex = 4;
            //  
            // labelSumFile
            //  
            this.labelSumFile.AutoSize = true;
            this.labelSumFile.Location = new System.Drawing.Point(5, 54);
            this.labelSumFile.Name = "labelSumFile";
            this.labelSumFile.Size = new System.Drawing.Size(266, 13);
            this.labelSumFile.TabIndex = 3;
            this.labelSumFile.Text = "Datei mit der Summe, die von der Kasse geschickt wird";
            //  
            // labelPort
            //  
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(5, 10);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(26, 13);
            this.labelPort.TabIndex = 0;
            this.labelPort.Text = "Port";
            //  
            // comboBoxPort
            //  
            this.comboBoxPort.FormattingEnabled = true;
            this.comboBoxPort.Location = new System.Drawing.Point(8, 27);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPort.TabIndex = 1;
            //  
            // tabPage3
            //  
            this.tabPage3.Controls.Add(this.buttonPrint);
            this.tabPage3.Controls.Add(this.textBoxSearchText);
            this.tabPage3.Controls.Add(this.labelSearchText);
            this.tabPage3.Controls.Add(this.buttonSearchFurther);
            this.tabPage3.Controls.Add(this.buttonSearch);
            this.tabPage3.Controls.Add(this.buttonBonsProtocol);
            this.tabPage3.Controls.Add(this.buttonEndOfDayProtocol);
            this.tabPage3.Controls.Add(this.buttonDataTrafficProtocol);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.textBoxProtocol);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(776, 536);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Protokolle";
            this.tabPage3.UseVisualStyleBackColor = true;
            //  
            // buttonPrint
            //  
            this.buttonPrint.Location = new System.Drawing.Point(668, 498);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(101, 30);
            this.buttonPrint.TabIndex = 11;
            this.buttonPrint.Text = "Drucken";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += this.buttonPrint_Click;
            //  
            // textBoxSearchText
            //  
            this.textBoxSearchText.Location = new System.Drawing.Point(596, 36);
            this.textBoxSearchText.Name = "textBoxSearchText";
            this.textBoxSearchText.Size = new System.Drawing.Size(173, 20);
            this.textBoxSearchText.TabIndex = 4;
            //  
            // labelSearchText
            //  
            this.labelSearchText.AutoSize = true;
            this.labelSearchText.Location = new System.Drawing.Point(593, 20);
            this.labelSearchText.Name = "labelSearchText";
            this.labelSearchText.Size = new System.Drawing.Size(49, 13);
            this.labelSearchText.TabIndex = 3;
            this.labelSearchText.Text = "Suchtext";
            //  
            // buttonSearchFurther
            //  
            this.buttonSearchFurther.Location = new System.Drawing.Point(685, 63);
            this.buttonSearchFurther.Name = "buttonSearchFurther";
            this.buttonSearchFurther.Size = new System.Drawing.Size(85, 32);
            this.buttonSearchFurther.TabIndex = 6;
            this.buttonSearchFurther.Text = "Weitersuchen";
            this.buttonSearchFurther.UseVisualStyleBackColor = true;
            this.buttonSearchFurther.Click += this.buttonSearch_Click;
            //  
            // buttonSearch
            //  
            this.buttonSearch.Location = new System.Drawing.Point(596, 63);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(85, 32);
            this.buttonSearch.TabIndex = 5;
            this.buttonSearch.Text = "Suchen";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += this.buttonSearch_Click;
            //  
            // buttonBonsProtocol
            //  
            this.buttonBonsProtocol.Location = new System.Drawing.Point(291, 498);
            this.buttonBonsProtocol.Name = "buttonBonsProtocol";
            this.buttonBonsProtocol.Size = new System.Drawing.Size(134, 30);
            this.buttonBonsProtocol.TabIndex = 10;
            this.buttonBonsProtocol.Text = "Bonsprotokoll";
            this.buttonBonsProtocol.UseVisualStyleBackColor = true;
            this.buttonBonsProtocol.Click += this.buttonDataTrafficProtocol_Click;
            //  
            // buttonEndOfDayProtocol
            //  
            this.buttonEndOfDayProtocol.Location = new System.Drawing.Point(151, 498);
            this.buttonEndOfDayProtocol.Name = "buttonEndOfDayProtocol";
            this.buttonEndOfDayProtocol.Size = new System.Drawing.Size(134, 30);
            this.buttonEndOfDayProtocol.TabIndex = 9;
            this.buttonEndOfDayProtocol.Text = "Kassenschnittprotokoll";
            this.buttonEndOfDayProtocol.UseVisualStyleBackColor = true;
            this.buttonEndOfDayProtocol.Click += this.buttonDataTrafficProtocol_Click;
            //  
            // buttonDataTrafficProtocol
            //  
            this.buttonDataTrafficProtocol.Location = new System.Drawing.Point(11, 498);
            this.buttonDataTrafficProtocol.Name = "buttonDataTrafficProtocol";
            this.buttonDataTrafficProtocol.Size = new System.Drawing.Size(134, 30);
            this.buttonDataTrafficProtocol.TabIndex = 8;
            this.buttonDataTrafficProtocol.Text = "Datenverkehrprotokoll";
            this.buttonDataTrafficProtocol.UseVisualStyleBackColor = true;
            this.buttonDataTrafficProtocol.Click += this.buttonDataTrafficProtocol_Click;
            //  
            // label6
            //  
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Location = new System.Drawing.Point(9, 487);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(758, 2);
            this.label6.TabIndex = 7;
            //  
            // label5
            //  
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(71, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(698, 2);
            this.label5.TabIndex = 1;
            //  
            // label4
            //  
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Information";
            //  
            // textBoxProtocol
            //  
            this.textBoxProtocol.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxProtocol.HideSelection = false;
            this.textBoxProtocol.Location = new System.Drawing.Point(11, 19);
            this.textBoxProtocol.MaxLength = 524288000;
            this.textBoxProtocol.Multiline = true;
            this.textBoxProtocol.Name = "textBoxProtocol";
            this.textBoxProtocol.ReadOnly = true;
            this.textBoxProtocol.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxProtocol.Size = new System.Drawing.Size(581, 461);
            this.textBoxProtocol.TabIndex = 2;
            this.textBoxProtocol.TabStop = false;
            this.textBoxProtocol.WordWrap = false;
            //  
            // openFileDialog1
            //  
            this.openFileDialog1.FileName = "openFileDialog1";
            //  
            // radioButton3
            //  
            this.radioButton3.AutoSize = true;
            this.radioButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton3.Location = new System.Drawing.Point(602, 96);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(170, 21);
            this.radioButton3.TabIndex = 4;
            this.radioButton3.Text = "Bondruckwiederholung";
            this.radioButton3.UseVisualStyleBackColor = true;
            //  
            // ErweiterungsForm
            //  
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ErweiterungsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ErweiterungsForm";
            this.Shown += this.ErweiterungsForm_Shown;
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
        }

		private void InitializeContinue() {
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.printDocument1.DocumentName = "Blitz-ZVT";
			this.printDocument1.PrintPage += this.printDocument1_PrintPage;
		}
		delegate void SetButtonEnabledDelegate(Button button, bool enabled);

		private void SetButtonEnabled(Button button, bool enabled) {
			if(button.InvokeRequired) {
				button.Invoke(new SetButtonEnabledDelegate(SetButtonEnabled), button, enabled);
			} else {
				button.Enabled = enabled;
			}
		}
		
		delegate void SetTextBoxTextDelegate(string text);

		private void SetTextBoxText(string text) {
			if(textBoxFunctions.InvokeRequired) {
				textBoxFunctions.Invoke(new SetTextBoxTextDelegate(SetTextBoxText), text);
			} else {
				if(text != null) {
                    textBoxFunctions.Text = textBoxFunctions.Text + text;
				} else {
                    textBoxFunctions.Text = null;
				}
				textBoxFunctions.Refresh();
			}
		}

		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
			Rectangle rect = e.MarginBounds;
			// The whole lines from printPos on that fit the page; the rest goes on the next pages.
			string text = this.textBoxProtocol.SelectedText.Substring(this.printPos);
			int chars, lines;
			e.Graphics.MeasureString(text, this.textBoxProtocol.Font, rect.Size, StringFormat.GenericTypographic, out chars, out lines);
			e.Graphics.DrawString(text.Substring(0, chars), this.textBoxProtocol.Font, Brushes.Black, rect, StringFormat.GenericTypographic);
			this.printPos += chars;
			e.HasMorePages = this.printPos < this.textBoxProtocol.SelectedText.Length;
		}

		private void ErweiterungsForm_Shown(object sender, System.EventArgs e) {
			this.OnShown();
		}
		
		private void buttonFunktionenOK_Click(object sender, System.EventArgs e) {
			if(this.radioButton1.Checked) {
				this.processThread = new System.Threading.Thread(this.DiagnosticsProcess);
				this.processThread.IsBackground = true;
				this.processThread.Start();
			} else if(this.radioButton2.Checked) {
				this.processThread = new System.Threading.Thread(this.EndOfDayProcess);
				this.processThread.IsBackground = true;
				this.processThread.Start();
			} else if(this.radioButton3.Checked) {
				this.processThread = new System.Threading.Thread(this.RepeatReceiptProcess);
				this.processThread.IsBackground = true;
				this.processThread.Start();
			}
		}
		
		private void buttonFunktionenCancel_Click(object sender, System.EventArgs e) {
            if(this.buttonFunktionenOK.Enabled == false) {
                if(this.processThread != null) {
					this.processThread.Abort();
					this.processThread = null;
				}
            }
		}
		
		private void buttonSumFile_Click(object sender, System.EventArgs e) {
			if(this.folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
				this.textBoxSumFile.Text = this.folderBrowserDialog1.SelectedPath;
			}
		}
		
		private void buttonDataTrafficLogFile_Click(object sender, System.EventArgs e) {
			if(this.openFileDialog1.ShowDialog() == DialogResult.OK) {
				this.textBoxDataTrafficLogFile.Text = this.openFileDialog1.FileName;
			}
		}
		
		private void buttonEndOfDayLogFile_Click(object sender, System.EventArgs e) {
			if(this.openFileDialog1.ShowDialog() == DialogResult.OK) {
				this.textBoxEndOfDayLogFile.Text = this.openFileDialog1.FileName;
			}
		}
		
		private void buttonBonsLogFile_Click(object sender, System.EventArgs e) {
			if(this.openFileDialog1.ShowDialog() == DialogResult.OK) {
				this.textBoxBonsLogFile.Text = this.openFileDialog1.FileName;
			}
		}
		
		private void buttonEinstellungenOK_Click(object sender, System.EventArgs e) {
			this.SaveIniFile();
		}
		
		private void buttonDataTrafficProtocol_Click(object sender, System.EventArgs e) {
			Button button = (Button)sender;
			string filePath = null;
			if(button == this.buttonDataTrafficProtocol) {
				filePath = this.textBoxDataTrafficLogFile.Text;
			} else if(button == this.buttonEndOfDayProtocol) {
				filePath = this.textBoxEndOfDayLogFile.Text;
			} else if(button == this.buttonBonsProtocol) {
				filePath = this.textBoxBonsLogFile.Text;
			}
			if(File.Exists(filePath)) {
				this.LoadProtocol(filePath);
			} else {
				MessageBox.Show("Die Datei " + filePath + " wurde nicht gefunden", "Blitz-ZVT", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void buttonSearch_Click(object sender, System.EventArgs e) {
			if(!string.IsNullOrEmpty(this.textBoxSearchText.Text) && !string.IsNullOrWhiteSpace(this.textBoxSearchText.Text)) {
				if(sender == this.buttonSearch) {
					this.searchPos = 0;
				}
				int index = this.textBoxProtocol.Text.IndexOf(this.textBoxSearchText.Text, this.searchPos);
				this.searchPos = index;
				if(index >= 0) {
					this.textBoxProtocol.SelectionStart = index;
					this.textBoxProtocol.SelectionLength = this.textBoxSearchText.Text.Length;
					this.textBoxProtocol.ScrollToCaret();
					this.searchPos = this.textBoxSearchText.Text.Length + this.searchPos;
				} else {
					this.searchPos = 0;
					MessageBox.Show("Es wurde keine Ergebnisse gefunden", "Blitz-ZVT", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		private void buttonPrint_Click(object sender, System.EventArgs e) {
			if(!string.IsNullOrEmpty(this.textBoxProtocol.SelectedText) && !string.IsNullOrWhiteSpace(this.textBoxProtocol.SelectedText)) {
				this.printPos = 0;
				this.printDocument1.Print();
			} else {
				MessageBox.Show("Es wurde kein selektiertes Text gefunden", "Blitz-ZVT", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
