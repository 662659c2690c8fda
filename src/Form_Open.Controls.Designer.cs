namespace BelraTro
{
    partial class Form_Open
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Open_Open = new System.Windows.Forms.Button();
            this.Open = new System.Windows.Forms.Panel();
            this.Edition_RB_1 = new System.Windows.Forms.RadioButton();
            this.Edition_RB_10 = new System.Windows.Forms.RadioButton();
            this.Edition_RB_9 = new System.Windows.Forms.RadioButton();
            this.Edition_RB_8 = new System.Windows.Forms.RadioButton();
            this.Edition_RB_7 = new System.Windows.Forms.RadioButton();
            this.Edition_RB_6 = new System.Windows.Forms.RadioButton();
            this.Edition_RB_5 = new System.Windows.Forms.RadioButton();
            this.Edition_RB_4 = new System.Windows.Forms.RadioButton();
            this.Edition_RB_3 = new System.Windows.Forms.RadioButton();
            this.Edition_RB_2 = new System.Windows.Forms.RadioButton();
            this.Updates_Download_Progress = new System.Windows.Forms.ProgressBar();
            this.Edition_RB_15 = new System.Windows.Forms.RadioButton();
            this.Edition_RB_14 = new System.Windows.Forms.RadioButton();
            this.Edition_RB_13 = new System.Windows.Forms.RadioButton();
            this.Edition_RB_12 = new System.Windows.Forms.RadioButton();
            this.Edition_RB_11 = new System.Windows.Forms.RadioButton();
            this.Edition_RB_20 = new System.Windows.Forms.RadioButton();
            this.Edition_RB_19 = new System.Windows.Forms.RadioButton();
            this.Edition_RB_18 = new System.Windows.Forms.RadioButton();
            this.Edition_RB_17 = new System.Windows.Forms.RadioButton();
            this.Edition_RB_16 = new System.Windows.Forms.RadioButton();
            this.Form_Color_Green = new System.Windows.Forms.Label();
            this.Form_Color_Blue = new System.Windows.Forms.Label();
            this.Form_Color_Red = new System.Windows.Forms.Label();
            this.Mount_Detect = new System.Windows.Forms.Label();
            this.bGW_ExtractISO = new System.ComponentModel.BackgroundWorker();
            this.Open_Mount = new System.Windows.Forms.Button();
            this.bGW_Mount = new System.ComponentModel.BackgroundWorker();
            this.Mount_Extract = new System.Windows.Forms.Label();
            this.Mount_Language = new System.Windows.Forms.Label();
            this.ExtractISO_Text = new System.Windows.Forms.Label();
            this.ExtractISO_Check = new System.Windows.Forms.CheckBox();
            this.Open.SuspendLayout();
            this.SuspendLayout();
            // 
            // Open_Open
            // 
            this.Open_Open.Location = new System.Drawing.Point(12, 12);
            this.Open_Open.Name = "Open_Open";
            this.Open_Open.Size = new System.Drawing.Size(80, 80);
            this.Open_Open.TabIndex = 0;
            this.Open_Open.Text = "Open";
            this.Open_Open.UseVisualStyleBackColor = true;
            this.Open_Open.Click += new System.EventHandler(this.Open_Open_Click);
            // 
            // ExtractISO_Text
            // 
            this.ExtractISO_Text.Location = new System.Drawing.Point(100, 12);
            this.ExtractISO_Text.Name = "ExtractISO_Text";
            this.ExtractISO_Text.Size = new System.Drawing.Size(368, 30);
            this.ExtractISO_Text.TabIndex = 1;
            this.ExtractISO_Text.Text = "ExtractISO_Text";
            this.ExtractISO_Text.Visible = false;
            // 
            // Updates_Download_Progress
            // 
            this.Updates_Download_Progress.Location = new System.Drawing.Point(100, 46);
            this.Updates_Download_Progress.Name = "Updates_Download_Progress";
            this.Updates_Download_Progress.Size = new System.Drawing.Size(368, 23);
            this.Updates_Download_Progress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.Updates_Download_Progress.TabIndex = 2;
            this.Updates_Download_Progress.Visible = false;
            // 
            // Open
            // 
            this.Open.Controls.Add(this.Edition_RB_20);
            this.Open.Controls.Add(this.Edition_RB_19);
            this.Open.Controls.Add(this.Edition_RB_18);
            this.Open.Controls.Add(this.Edition_RB_17);
            this.Open.Controls.Add(this.Edition_RB_16);
            this.Open.Controls.Add(this.Edition_RB_15);
            this.Open.Controls.Add(this.Edition_RB_14);
            this.Open.Controls.Add(this.Edition_RB_13);
            this.Open.Controls.Add(this.Edition_RB_12);
            this.Open.Controls.Add(this.Edition_RB_11);
            this.Open.Controls.Add(this.Edition_RB_10);
            this.Open.Controls.Add(this.Edition_RB_9);
            this.Open.Controls.Add(this.Edition_RB_8);
            this.Open.Controls.Add(this.Edition_RB_7);
            this.Open.Controls.Add(this.Edition_RB_6);
            this.Open.Controls.Add(this.Edition_RB_5);
            this.Open.Controls.Add(this.Edition_RB_4);
            this.Open.Controls.Add(this.Edition_RB_3);
            this.Open.Controls.Add(this.Edition_RB_2);
            this.Open.Controls.Add(this.Edition_RB_1);
            this.Open.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Open.Location = new System.Drawing.Point(12, 100);
            this.Open.Name = "Open";
            this.Open.Size = new System.Drawing.Size(456, 486);
            this.Open.TabIndex = 3;
            // 
            // Edition_RB_1
            // 
            this.Edition_RB_1.Location = new System.Drawing.Point(3, 3);
            this.Edition_RB_1.Name = "Edition_RB_1";
            this.Edition_RB_1.Size = new System.Drawing.Size(450, 24);
            this.Edition_RB_1.TabIndex = 0;
            this.Edition_RB_1.Text = "Edition_RB_1";
            this.Edition_RB_1.Visible = false;
            // 
            // Edition_RB_2
            // 
            this.Edition_RB_2.Location = new System.Drawing.Point(3, 27);
            this.Edition_RB_2.Name = "Edition_RB_2";
            this.Edition_RB_2.Size = new System.Drawing.Size(450, 24);
            this.Edition_RB_2.TabIndex = 1;
            this.Edition_RB_2.Text = "Edition_RB_2";
            this.Edition_RB_2.Visible = false;
            // 
            // Edition_RB_3
            // 
            this.Edition_RB_3.Location = new System.Drawing.Point(3, 51);
            this.Edition_RB_3.Name = "Edition_RB_3";
            this.Edition_RB_3.Size = new System.Drawing.Size(450, 24);
            this.Edition_RB_3.TabIndex = 2;
            this.Edition_RB_3.Text = "Edition_RB_3";
            this.Edition_RB_3.Visible = false;
            // 
            // Edition_RB_4
            // 
            this.Edition_RB_4.Location = new System.Drawing.Point(3, 75);
            this.Edition_RB_4.Name = "Edition_RB_4";
            this.Edition_RB_4.Size = new System.Drawing.Size(450, 24);
            this.Edition_RB_4.TabIndex = 3;
            this.Edition_RB_4.Text = "Edition_RB_4";
            this.Edition_RB_4.Visible = false;
            // 
            // Edition_RB_5
            // 
            this.Edition_RB_5.Location = new System.Drawing.Point(3, 99);
            this.Edition_RB_5.Name = "Edition_RB_5";
            this.Edition_RB_5.Size = new System.Drawing.Size(450, 24);
            this.Edition_RB_5.TabIndex = 4;
            this.Edition_RB_5.Text = "Edition_RB_5";
            this.Edition_RB_5.Visible = false;
            // 
            // Edition_RB_6
            // 
            this.Edition_RB_6.Location = new System.Drawing.Point(3, 123);
            this.Edition_RB_6.Name = "Edition_RB_6";
            this.Edition_RB_6.Size = new System.Drawing.Size(450, 24);
            this.Edition_RB_6.TabIndex = 5;
            this.Edition_RB_6.Text = "Edition_RB_6";
            this.Edition_RB_6.Visible = false;
            // 
            // Edition_RB_7
            // 
            this.Edition_RB_7.Location = new System.Drawing.Point(3, 147);
            this.Edition_RB_7.Name = "Edition_RB_7";
            this.Edition_RB_7.Size = new System.Drawing.Size(450, 24);
            this.Edition_RB_7.TabIndex = 6;
            this.Edition_RB_7.Text = "Edition_RB_7";
            this.Edition_RB_7.Visible = false;
            // 
            // Edition_RB_8
            // 
            this.Edition_RB_8.Location = new System.Drawing.Point(3, 171);
            this.Edition_RB_8.Name = "Edition_RB_8";
            this.Edition_RB_8.Size = new System.Drawing.Size(450, 24);
            this.Edition_RB_8.TabIndex = 7;
            this.Edition_RB_8.Text = "Edition_RB_8";
            this.Edition_RB_8.Visible = false;
            // 
            // Edition_RB_9
            // 
            this.Edition_RB_9.Location = new System.Drawing.Point(3, 195);
            this.Edition_RB_9.Name = "Edition_RB_9";
            this.Edition_RB_9.Size = new System.Drawing.Size(450, 24);
            this.Edition_RB_9.TabIndex = 8;
            this.Edition_RB_9.Text = "Edition_RB_9";
            this.Edition_RB_9.Visible = false;
            // 
            // Edition_RB_10
            // 
            this.Edition_RB_10.Location = new System.Drawing.Point(3, 219);
            this.Edition_RB_10.Name = "Edition_RB_10";
            this.Edition_RB_10.Size = new System.Drawing.Size(450, 24);
            this.Edition_RB_10.TabIndex = 9;
            this.Edition_RB_10.Text = "Edition_RB_10";
            this.Edition_RB_10.Visible = false;
            // 
            // Edition_RB_11
            // 
            this.Edition_RB_11.Location = new System.Drawing.Point(303, 3);
            this.Edition_RB_11.Name = "Edition_RB_11";
            this.Edition_RB_11.Size = new System.Drawing.Size(297, 24);
            this.Edition_RB_11.TabIndex = 10;
            this.Edition_RB_11.Text = "Edition_RB_11";
            this.Edition_RB_11.Visible = false;
            // 
            // Edition_RB_12
            // 
            this.Edition_RB_12.Location = new System.Drawing.Point(303, 27);
            this.Edition_RB_12.Name = "Edition_RB_12";
            this.Edition_RB_12.Size = new System.Drawing.Size(297, 24);
            this.Edition_RB_12.TabIndex = 11;
            this.Edition_RB_12.Text = "Edition_RB_12";
            this.Edition_RB_12.Visible = false;
            // 
            // Edition_RB_13
            // 
            this.Edition_RB_13.Location = new System.Drawing.Point(303, 51);
            this.Edition_RB_13.Name = "Edition_RB_13";
            this.Edition_RB_13.Size = new System.Drawing.Size(297, 24);
            this.Edition_RB_13.TabIndex = 12;
            this.Edition_RB_13.Text = "Edition_RB_13";
            this.Edition_RB_13.Visible = false;
            // 
            // Edition_RB_14
            // 
            this.Edition_RB_14.Location = new System.Drawing.Point(303, 75);
            this.Edition_RB_14.Name = "Edition_RB_14";
            this.Edition_RB_14.Size = new System.Drawing.Size(297, 24);
            this.Edition_RB_14.TabIndex = 13;
            this.Edition_RB_14.Text = "Edition_RB_14";
            this.Edition_RB_14.Visible = false;
            // 
            // Edition_RB_15
            // 
            this.Edition_RB_15.Location = new System.Drawing.Point(303, 99);
            this.Edition_RB_15.Name = "Edition_RB_15";
            this.Edition_RB_15.Size = new System.Drawing.Size(297, 24);
            this.Edition_RB_15.TabIndex = 14;
            this.Edition_RB_15.Text = "Edition_RB_15";
            this.Edition_RB_15.Visible = false;
            // 
            // Edition_RB_16
            // 
            this.Edition_RB_16.Location = new System.Drawing.Point(303, 123);
            this.Edition_RB_16.Name = "Edition_RB_16";
            this.Edition_RB_16.Size = new System.Drawing.Size(297, 24);
            this.Edition_RB_16.TabIndex = 15;
            this.Edition_RB_16.Text = "Edition_RB_16";
            this.Edition_RB_16.Visible = false;
            // 
            // Edition_RB_17
            // 
            this.Edition_RB_17.Location = new System.Drawing.Point(303, 147);
            this.Edition_RB_17.Name = "Edition_RB_17";
            this.Edition_RB_17.Size = new System.Drawing.Size(297, 24);
            this.Edition_RB_17.TabIndex = 16;
            this.Edition_RB_17.Text = "Edition_RB_17";
            this.Edition_RB_17.Visible = false;
            // 
            // Edition_RB_18
            // 
            this.Edition_RB_18.Location = new System.Drawing.Point(303, 171);
            this.Edition_RB_18.Name = "Edition_RB_18";
            this.Edition_RB_18.Size = new System.Drawing.Size(297, 24);
            this.Edition_RB_18.TabIndex = 17;
            this.Edition_RB_18.Text = "Edition_RB_18";
            this.Edition_RB_18.Visible = false;
            // 
            // Edition_RB_19
            // 
            this.Edition_RB_19.Location = new System.Drawing.Point(303, 195);
            this.Edition_RB_19.Name = "Edition_RB_19";
            this.Edition_RB_19.Size = new System.Drawing.Size(297, 24);
            this.Edition_RB_19.TabIndex = 18;
            this.Edition_RB_19.Text = "Edition_RB_19";
            this.Edition_RB_19.Visible = false;
            // 
            // Edition_RB_20
            // 
            this.Edition_RB_20.Location = new System.Drawing.Point(303, 219);
            this.Edition_RB_20.Name = "Edition_RB_20";
            this.Edition_RB_20.Size = new System.Drawing.Size(297, 24);
            this.Edition_RB_20.TabIndex = 19;
            this.Edition_RB_20.Text = "Edition_RB_20";
            this.Edition_RB_20.Visible = false;
            // 
            // Open_Mount
            // 
            this.Open_Mount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Open_Mount.Location = new System.Drawing.Point(12, 594);
            this.Open_Mount.Name = "Open_Mount";
            this.Open_Mount.Size = new System.Drawing.Size(456, 34);
            this.Open_Mount.TabIndex = 4;
            this.Open_Mount.Text = "Mount";
            this.Open_Mount.UseVisualStyleBackColor = true;
            this.Open_Mount.Visible = false;
            this.Open_Mount.Click += new System.EventHandler(this.Open_Mount_Click);
            // 
            // ExtractISO_Check
            // 
            this.ExtractISO_Check.Location = new System.Drawing.Point(100, 76);
            this.ExtractISO_Check.Name = "ExtractISO_Check";
            this.ExtractISO_Check.Size = new System.Drawing.Size(50, 15);
            this.ExtractISO_Check.TabIndex = 5;
            this.ExtractISO_Check.Text = "ExtractISO";
            this.ExtractISO_Check.Visible = false;
            // 
            // Mount_Detect
            // 
            this.Mount_Detect.Location = new System.Drawing.Point(152, 76);
            this.Mount_Detect.Name = "Mount_Detect";
            this.Mount_Detect.Size = new System.Drawing.Size(50, 15);
            this.Mount_Detect.TabIndex = 6;
            this.Mount_Detect.Visible = false;
            // 
            // Mount_Extract
            // 
            this.Mount_Extract.Location = new System.Drawing.Point(204, 76);
            this.Mount_Extract.Name = "Mount_Extract";
            this.Mount_Extract.Size = new System.Drawing.Size(50, 15);
            this.Mount_Extract.TabIndex = 7;
            this.Mount_Extract.Visible = false;
            // 
            // Mount_Language
            // 
            this.Mount_Language.Location = new System.Drawing.Point(256, 76);
            this.Mount_Language.Name = "Mount_Language";
            this.Mount_Language.Size = new System.Drawing.Size(50, 15);
            this.Mount_Language.TabIndex = 8;
            this.Mount_Language.Visible = false;
            // 
            // Form_Color_Red
            // 
            this.Form_Color_Red.Location = new System.Drawing.Point(308, 76);
            this.Form_Color_Red.Name = "Form_Color_Red";
            this.Form_Color_Red.Size = new System.Drawing.Size(50, 15);
            this.Form_Color_Red.TabIndex = 9;
            this.Form_Color_Red.Text = "0";
            this.Form_Color_Red.Visible = false;
            // 
            // Form_Color_Green
            // 
            this.Form_Color_Green.Location = new System.Drawing.Point(360, 76);
            this.Form_Color_Green.Name = "Form_Color_Green";
            this.Form_Color_Green.Size = new System.Drawing.Size(50, 15);
            this.Form_Color_Green.TabIndex = 10;
            this.Form_Color_Green.Text = "0";
            this.Form_Color_Green.Visible = false;
            // 
            // Form_Color_Blue
            // 
            this.Form_Color_Blue.Location = new System.Drawing.Point(412, 76);
            this.Form_Color_Blue.Name = "Form_Color_Blue";
            this.Form_Color_Blue.Size = new System.Drawing.Size(50, 15);
            this.Form_Color_Blue.TabIndex = 11;
            this.Form_Color_Blue.Text = "0";
            this.Form_Color_Blue.Visible = false;
            // 
            // bGW_ExtractISO
            // 
            this.bGW_ExtractISO.WorkerReportsProgress = true;
            this.bGW_ExtractISO.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bGW_ExtractISO_DoWork);
            this.bGW_ExtractISO.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bGW_Mount_ProgressChanged);
            this.bGW_ExtractISO.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bGW_ExtractISO_RunWorkerCompleted);
            // 
            // bGW_Mount
            // 
            this.bGW_Mount.WorkerReportsProgress = true;
            this.bGW_Mount.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bGW_Mount_DoWork);
            this.bGW_Mount.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bGW_Mount_ProgressChanged);
            this.bGW_Mount.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bGW_Mount_RunWorkerCompleted);
            // 
            // Form_Open
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 640);
            this.Controls.Add(this.Form_Color_Blue);
            this.Controls.Add(this.Form_Color_Green);
            this.Controls.Add(this.Form_Color_Red);
            this.Controls.Add(this.Mount_Language);
            this.Controls.Add(this.Mount_Extract);
            this.Controls.Add(this.Mount_Detect);
            this.Controls.Add(this.ExtractISO_Check);
            this.Controls.Add(this.Open_Mount);
            this.Controls.Add(this.Open);
            this.Controls.Add(this.Updates_Download_Progress);
            this.Controls.Add(this.ExtractISO_Text);
            this.Controls.Add(this.Open_Open);
            this.Name = "Form_Open";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form_Open";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Open_FormClosing);
            this.Load += new System.EventHandler(this.Form_Open_Load);
            this.Open.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
