using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Strings = Microsoft.VisualBasic.Strings;
namespace SSRSSubscriptionTool
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class SubscriptionCreation : System.Windows.Forms.Form
    {
        public SubscriptionCreation()
        {
            Load += new EventHandler(Form1_Load);
            InitializeComponent();
        }

        [STAThread]
        public static void Main()
        {
            System.Windows.Forms.Application.Run(new SubscriptionCreation());
        }

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        [AccessedThroughProperty("OpenFileDialog1")]
        private System.Windows.Forms.OpenFileDialog _OpenFileDialog1;
        [AccessedThroughProperty("Button2")]
        private System.Windows.Forms.Button _Button2;
        [AccessedThroughProperty("StartDate")]
        private System.Windows.Forms.DateTimePicker _StartDate;
        [AccessedThroughProperty("Label2")]
        private System.Windows.Forms.Label _Label2;
        [AccessedThroughProperty("Monday")]
        private System.Windows.Forms.CheckBox _Monday;
        [AccessedThroughProperty("Sunday")]
        private System.Windows.Forms.CheckBox _Sunday;
        [AccessedThroughProperty("Tuesday")]
        private System.Windows.Forms.CheckBox _Tuesday;
        [AccessedThroughProperty("Wednesday")]
        private System.Windows.Forms.CheckBox _Wednesday;
        [AccessedThroughProperty("Thursday")]
        private System.Windows.Forms.CheckBox _Thursday;
        [AccessedThroughProperty("Friday")]
        private System.Windows.Forms.CheckBox _Friday;
        [AccessedThroughProperty("Saturday")]
        private System.Windows.Forms.CheckBox _Saturday;
        [AccessedThroughProperty("StartTime")]
        private System.Windows.Forms.DateTimePicker _StartTime;
        [AccessedThroughProperty("Label3")]
        private System.Windows.Forms.Label _Label3;
        [AccessedThroughProperty("EmailList")]
        private System.Windows.Forms.TextBox _EmailList;
        [AccessedThroughProperty("Button3")]
        private System.Windows.Forms.Button _Button3;
        [AccessedThroughProperty("Desc")]
        private System.Windows.Forms.TextBox _Desc;
        [AccessedThroughProperty("Label4")]
        private System.Windows.Forms.Label _Label4;
        [AccessedThroughProperty("Button1")]
        private System.Windows.Forms.Button _Button1;
        [AccessedThroughProperty("RenderFormat")]
        private System.Windows.Forms.ComboBox _RenderFormat;
        [AccessedThroughProperty("Label1")]
        private System.Windows.Forms.Label _Label1;
        [AccessedThroughProperty("IncludeReport")]
        private System.Windows.Forms.CheckBox _IncludeReport;
        [AccessedThroughProperty("IncludeLink")]
        private System.Windows.Forms.CheckBox _IncludeLink;
        [AccessedThroughProperty("Label5")]
        private System.Windows.Forms.Label _Label5;
        [AccessedThroughProperty("Priority")]
        private System.Windows.Forms.ComboBox _Priority;
        [AccessedThroughProperty("ReportListCombo")]
        private System.Windows.Forms.ComboBox _ReportListCombo;
        [AccessedThroughProperty("Label6")]
        private System.Windows.Forms.Label _Label6;
        [AccessedThroughProperty("Folder")]
        private System.Windows.Forms.ComboBox _Folder;
        [AccessedThroughProperty("Label7")]
        private System.Windows.Forms.Label _Label7;
        [AccessedThroughProperty("LinkLabel1")]
        private System.Windows.Forms.LinkLabel _LinkLabel1;
        [AccessedThroughProperty("ParameterList")]
        private System.Windows.Forms.DataGridView _ParameterList;
        [AccessedThroughProperty("DisplayName")]
        private System.Windows.Forms.DataGridViewTextBoxColumn _DisplayName;
        [AccessedThroughProperty("ParamaterValue")]
        private System.Windows.Forms.DataGridViewTextBoxColumn _ParamaterValue;
        [AccessedThroughProperty("OptionalValue")]
        private System.Windows.Forms.DataGridViewTextBoxColumn _OptionalValue;
        [AccessedThroughProperty("ParameterType")]
        private System.Windows.Forms.DataGridViewTextBoxColumn _ParameterType;
        [AccessedThroughProperty("CreateXLSTemplate")]
        private System.Windows.Forms.Button _CreateXLSTemplate;
        [AccessedThroughProperty("SaveFileDialog1")]
        private System.Windows.Forms.SaveFileDialog _SaveFileDialog1;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            Button2 = new System.Windows.Forms.Button();
            StartDate = new System.Windows.Forms.DateTimePicker();
            Label2 = new System.Windows.Forms.Label();
            Monday = new System.Windows.Forms.CheckBox();
            Sunday = new System.Windows.Forms.CheckBox();
            Tuesday = new System.Windows.Forms.CheckBox();
            Wednesday = new System.Windows.Forms.CheckBox();
            Thursday = new System.Windows.Forms.CheckBox();
            Friday = new System.Windows.Forms.CheckBox();
            Saturday = new System.Windows.Forms.CheckBox();
            StartTime = new System.Windows.Forms.DateTimePicker();
            Label3 = new System.Windows.Forms.Label();
            EmailList = new System.Windows.Forms.TextBox();
            Button3 = new System.Windows.Forms.Button();
            Desc = new System.Windows.Forms.TextBox();
            Label4 = new System.Windows.Forms.Label();
            Button1 = new System.Windows.Forms.Button();
            RenderFormat = new System.Windows.Forms.ComboBox();
            Label1 = new System.Windows.Forms.Label();
            IncludeReport = new System.Windows.Forms.CheckBox();
            IncludeLink = new System.Windows.Forms.CheckBox();
            Label5 = new System.Windows.Forms.Label();
            Priority = new System.Windows.Forms.ComboBox();
            ReportListCombo = new System.Windows.Forms.ComboBox();
            Label6 = new System.Windows.Forms.Label();
            Folder = new System.Windows.Forms.ComboBox();
            Label7 = new System.Windows.Forms.Label();
            LinkLabel1 = new System.Windows.Forms.LinkLabel();
            ParameterList = new System.Windows.Forms.DataGridView();
            DisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ParamaterValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            OptionalValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ParameterType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            CreateXLSTemplate = new System.Windows.Forms.Button();
            SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)ParameterList).BeginInit();
            SuspendLayout();
            // 
            // OpenFileDialog1
            // 
            OpenFileDialog1.DefaultExt = "csv";
            // 
            // Button2
            // 
            Button2.Location = new System.Drawing.Point(32, 435);
            Button2.Name = "Button2";
            Button2.Size = new System.Drawing.Size(75, 23);
            Button2.TabIndex = 3;
            Button2.Text = "Execute";
            Button2.UseVisualStyleBackColor = true;
            // 
            // StartDate
            // 
            StartDate.CustomFormat = "\"yyyy-dd-MM\"";
            StartDate.Location = new System.Drawing.Point(116, 266);
            StartDate.Name = "StartDate";
            StartDate.Size = new System.Drawing.Size(200, 20);
            StartDate.TabIndex = 5;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(81, 272);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(29, 13);
            Label2.TabIndex = 6;
            Label2.Text = "Start";
            // 
            // Monday
            // 
            Monday.AutoSize = true;
            Monday.Location = new System.Drawing.Point(127, 315);
            Monday.Name = "Monday";
            Monday.Size = new System.Drawing.Size(64, 17);
            Monday.TabIndex = 12;
            Monday.Text = "Monday";
            Monday.UseVisualStyleBackColor = true;
            // 
            // Sunday
            // 
            Sunday.AutoSize = true;
            Sunday.Location = new System.Drawing.Point(46, 315);
            Sunday.Name = "Sunday";
            Sunday.Size = new System.Drawing.Size(62, 17);
            Sunday.TabIndex = 13;
            Sunday.Text = "Sunday";
            Sunday.UseVisualStyleBackColor = true;
            // 
            // Tuesday
            // 
            Tuesday.AutoSize = true;
            Tuesday.Location = new System.Drawing.Point(219, 315);
            Tuesday.Name = "Tuesday";
            Tuesday.Size = new System.Drawing.Size(67, 17);
            Tuesday.TabIndex = 14;
            Tuesday.Text = "Tuesday";
            Tuesday.UseVisualStyleBackColor = true;
            // 
            // Wednesday
            // 
            Wednesday.AutoSize = true;
            Wednesday.Location = new System.Drawing.Point(317, 315);
            Wednesday.Name = "Wednesday";
            Wednesday.Size = new System.Drawing.Size(83, 17);
            Wednesday.TabIndex = 15;
            Wednesday.Text = "Wednesday";
            Wednesday.UseVisualStyleBackColor = true;
            // 
            // Thursday
            // 
            Thursday.AutoSize = true;
            Thursday.Location = new System.Drawing.Point(415, 315);
            Thursday.Name = "Thursday";
            Thursday.Size = new System.Drawing.Size(70, 17);
            Thursday.TabIndex = 16;
            Thursday.Text = "Thursday";
            Thursday.UseVisualStyleBackColor = true;
            // 
            // Friday
            // 
            Friday.AutoSize = true;
            Friday.Location = new System.Drawing.Point(502, 315);
            Friday.Name = "Friday";
            Friday.Size = new System.Drawing.Size(54, 17);
            Friday.TabIndex = 17;
            Friday.Text = "Friday";
            Friday.UseVisualStyleBackColor = true;
            // 
            // Saturday
            // 
            Saturday.AutoSize = true;
            Saturday.Location = new System.Drawing.Point(588, 315);
            Saturday.Name = "Saturday";
            Saturday.Size = new System.Drawing.Size(68, 17);
            Saturday.TabIndex = 18;
            Saturday.Text = "Saturday";
            Saturday.UseVisualStyleBackColor = true;
            // 
            // StartTime
            // 
            StartTime.CustomFormat = "HH:mm";
            StartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            StartTime.Location = new System.Drawing.Point(349, 265);
            StartTime.Name = "StartTime";
            StartTime.ShowUpDown = true;
            StartTime.Size = new System.Drawing.Size(61, 20);
            StartTime.TabIndex = 19;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(32, 357);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(51, 13);
            Label3.TabIndex = 23;
            Label3.Text = "Email List";
            // 
            // EmailList
            // 
            EmailList.Location = new System.Drawing.Point(116, 351);
            EmailList.Name = "EmailList";
            EmailList.Size = new System.Drawing.Size(569, 20);
            EmailList.TabIndex = 22;
            // 
            // Button3
            // 
            Button3.Location = new System.Drawing.Point(691, 349);
            Button3.Name = "Button3";
            Button3.Size = new System.Drawing.Size(75, 23);
            Button3.TabIndex = 24;
            Button3.Text = "Browse";
            Button3.UseVisualStyleBackColor = true;
            // 
            // Desc
            // 
            Desc.Location = new System.Drawing.Point(140, 188);
            Desc.Name = "Desc";
            Desc.Size = new System.Drawing.Size(516, 20);
            Desc.TabIndex = 25;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(38, 191);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(96, 13);
            Label4.TabIndex = 26;
            Label4.Text = "Decription/Subject";
            // 
            // Button1
            // 
            Button1.Location = new System.Drawing.Point(658, 418);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(107, 30);
            Button1.TabIndex = 27;
            Button1.Text = "Settings";
            Button1.UseVisualStyleBackColor = true;
            // 
            // RenderFormat
            // 
            RenderFormat.FormattingEnabled = true;
            RenderFormat.Items.AddRange(new object[]
            {
                "MHTML",
                "EXCEL",
                "Word",
                "PDF",
                "HTML4.0",
                "HTML3.2",
                "XML",
                "CSV",
                "IMAGE",
                "NULL"
            });
            RenderFormat.Location = new System.Drawing.Point(84, 227);
            RenderFormat.Name = "RenderFormat";
            RenderFormat.Size = new System.Drawing.Size(121, 21);
            RenderFormat.TabIndex = 28;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(1, 230);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(77, 13);
            Label1.TabIndex = 29;
            Label1.Text = "Render Format";
            // 
            // IncludeReport
            // 
            IncludeReport.AutoSize = true;
            IncludeReport.Checked = true;
            IncludeReport.CheckState = System.Windows.Forms.CheckState.Checked;
            IncludeReport.Location = new System.Drawing.Point(219, 230);
            IncludeReport.Name = "IncludeReport";
            IncludeReport.Size = new System.Drawing.Size(96, 17);
            IncludeReport.TabIndex = 30;
            IncludeReport.Text = "Include Report";
            IncludeReport.UseVisualStyleBackColor = true;
            // 
            // IncludeLink
            // 
            IncludeLink.AutoSize = true;
            IncludeLink.Checked = true;
            IncludeLink.CheckState = System.Windows.Forms.CheckState.Checked;
            IncludeLink.Location = new System.Drawing.Point(349, 229);
            IncludeLink.Name = "IncludeLink";
            IncludeLink.Size = new System.Drawing.Size(84, 17);
            IncludeLink.TabIndex = 31;
            IncludeLink.Text = "Include Link";
            IncludeLink.UseVisualStyleBackColor = true;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new System.Drawing.Point(435, 269);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(38, 13);
            Label5.TabIndex = 33;
            Label5.Text = "Priority";
            // 
            // Priority
            // 
            Priority.AutoCompleteCustomSource.AddRange(new string[]
            {
                "Normal",
                "High",
                "Low"
            });
            Priority.FormattingEnabled = true;
            Priority.Items.AddRange(new object[]
            {
                "Normal",
                "High",
                "Low"
            });
            Priority.Location = new System.Drawing.Point(479, 264);
            Priority.Name = "Priority";
            Priority.Size = new System.Drawing.Size(121, 21);
            Priority.TabIndex = 32;
            // 
            // ReportListCombo
            // 
            ReportListCombo.FormattingEnabled = true;
            ReportListCombo.Location = new System.Drawing.Point(156, 55);
            ReportListCombo.Name = "ReportListCombo";
            ReportListCombo.Size = new System.Drawing.Size(477, 21);
            ReportListCombo.Sorted = true;
            ReportListCombo.TabIndex = 20;
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Location = new System.Drawing.Point(110, 58);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(39, 13);
            Label6.TabIndex = 34;
            Label6.Text = "Report";
            // 
            // Folder
            // 
            Folder.FormattingEnabled = true;
            Folder.Location = new System.Drawing.Point(156, 13);
            Folder.Name = "Folder";
            Folder.Size = new System.Drawing.Size(477, 21);
            Folder.TabIndex = 35;
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Location = new System.Drawing.Point(110, 16);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(36, 13);
            Label7.TabIndex = 36;
            Label7.Text = "Folder";
            // 
            // LinkLabel1
            // 
            LinkLabel1.AutoSize = true;
            LinkLabel1.Location = new System.Drawing.Point(228, 396);
            LinkLabel1.Name = "LinkLabel1";
            LinkLabel1.Size = new System.Drawing.Size(284, 13);
            LinkLabel1.TabIndex = 37;
            LinkLabel1.TabStop = true;
            LinkLabel1.Text = "Northwind Labs SSRS Bulk Email Subscription Home Page";
            // 
            // ParameterList
            // 
            ParameterList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            ParameterList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllHeaders;
            ParameterList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ParameterList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
            {
                DisplayName,
                ParamaterValue,
                OptionalValue,
                ParameterType
            });
            ParameterList.Location = new System.Drawing.Point(12, 96);
            ParameterList.MultiSelect = false;
            ParameterList.Name = "ParameterList";
            ParameterList.ReadOnly = true;
            ParameterList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            ParameterList.Size = new System.Drawing.Size(490, 86);
            ParameterList.TabIndex = 38;
            ParameterList.TabStop = false;
            // 
            // DisplayName
            // 
            DisplayName.HeaderText = "DisplayName";
            DisplayName.Name = "DisplayName";
            DisplayName.ReadOnly = true;
            DisplayName.Width = 94;
            // 
            // ParamaterValue
            // 
            ParamaterValue.HeaderText = "ParameterValue:";
            ParamaterValue.Name = "ParamaterValue";
            ParamaterValue.ReadOnly = true;
            ParamaterValue.Width = 110;
            // 
            // OptionalValue
            // 
            OptionalValue.HeaderText = "Optional Value";
            OptionalValue.Name = "OptionalValue";
            OptionalValue.ReadOnly = true;
            OptionalValue.Width = 101;
            // 
            // ParameterType
            // 
            ParameterType.HeaderText = "ParameterType";
            ParameterType.Name = "ParameterType";
            ParameterType.ReadOnly = true;
            ParameterType.Width = 104;
            // 
            // CreateXLSTemplate
            // 
            CreateXLSTemplate.Location = new System.Drawing.Point(558, 96);
            CreateXLSTemplate.Name = "CreateXLSTemplate";
            CreateXLSTemplate.Size = new System.Drawing.Size(75, 44);
            CreateXLSTemplate.TabIndex = 39;
            CreateXLSTemplate.Text = "Create Excel Template";
            CreateXLSTemplate.UseVisualStyleBackColor = true;
            // 
            // SaveFileDialog1
            // 
            SaveFileDialog1.DefaultExt = "xls";
            // 
            // SubscriptionCreation
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(850, 460);
            Controls.Add(CreateXLSTemplate);
            Controls.Add(ParameterList);
            Controls.Add(LinkLabel1);
            Controls.Add(Label7);
            Controls.Add(Folder);
            Controls.Add(Label6);
            Controls.Add(Label5);
            Controls.Add(Priority);
            Controls.Add(IncludeLink);
            Controls.Add(IncludeReport);
            Controls.Add(Label1);
            Controls.Add(RenderFormat);
            Controls.Add(Button1);
            Controls.Add(Label4);
            Controls.Add(Desc);
            Controls.Add(Button3);
            Controls.Add(Label3);
            Controls.Add(EmailList);
            Controls.Add(ReportListCombo);
            Controls.Add(StartTime);
            Controls.Add(Saturday);
            Controls.Add(Friday);
            Controls.Add(Thursday);
            Controls.Add(Wednesday);
            Controls.Add(Tuesday);
            Controls.Add(Sunday);
            Controls.Add(Monday);
            Controls.Add(Label2);
            Controls.Add(StartDate);
            Controls.Add(Button2);
            Name = "SubscriptionCreation";
            Text = "Bulk Email Subscription Creation";
            ((System.ComponentModel.ISupportInitialize)ParameterList).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual System.Windows.Forms.OpenFileDialog OpenFileDialog1
        {
            get
            {
                return _OpenFileDialog1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _OpenFileDialog1 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button2
        {
            get
            {
                return _Button2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler val = new EventHandler(Button2_Click);
                if (_Button2 != null)
                {
                    _Button2.Click -= val;
                }

                _Button2 = value;
                if (_Button2 != null)
                {
                    _Button2.Click += val;
                }
            }
        }

        internal virtual System.Windows.Forms.DateTimePicker StartDate
        {
            get
            {
                return _StartDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _StartDate = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label2
        {
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual System.Windows.Forms.CheckBox Monday
        {
            get
            {
                return _Monday;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Monday = value;
            }
        }

        internal virtual System.Windows.Forms.CheckBox Sunday
        {
            get
            {
                return _Sunday;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Sunday = value;
            }
        }

        internal virtual System.Windows.Forms.CheckBox Tuesday
        {
            get
            {
                return _Tuesday;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Tuesday = value;
            }
        }

        internal virtual System.Windows.Forms.CheckBox Wednesday
        {
            get
            {
                return _Wednesday;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Wednesday = value;
            }
        }

        internal virtual System.Windows.Forms.CheckBox Thursday
        {
            get
            {
                return _Thursday;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Thursday = value;
            }
        }

        internal virtual System.Windows.Forms.CheckBox Friday
        {
            get
            {
                return _Friday;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Friday = value;
            }
        }

        internal virtual System.Windows.Forms.CheckBox Saturday
        {
            get
            {
                return _Saturday;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Saturday = value;
            }
        }

        internal virtual System.Windows.Forms.DateTimePicker StartTime
        {
            get
            {
                return _StartTime;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _StartTime = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label3
        {
            get
            {
                return _Label3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox EmailList
        {
            get
            {
                return _EmailList;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _EmailList = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button3
        {
            get
            {
                return _Button3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler val = new EventHandler(Button3_Click);
                if (_Button3 != null)
                {
                    _Button3.Click -= val;
                }

                _Button3 = value;
                if (_Button3 != null)
                {
                    _Button3.Click += val;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox Desc
        {
            get
            {
                return _Desc;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Desc = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label4
        {
            get
            {
                return _Label4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button1
        {
            get
            {
                return _Button1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler val = new EventHandler(Button1_Click);
                if (_Button1 != null)
                {
                    _Button1.Click -= val;
                }

                _Button1 = value;
                if (_Button1 != null)
                {
                    _Button1.Click += val;
                }
            }
        }

        internal virtual System.Windows.Forms.ComboBox RenderFormat
        {
            get
            {
                return _RenderFormat;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RenderFormat = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual System.Windows.Forms.CheckBox IncludeReport
        {
            get
            {
                return _IncludeReport;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _IncludeReport = value;
            }
        }

        internal virtual System.Windows.Forms.CheckBox IncludeLink
        {
            get
            {
                return _IncludeLink;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _IncludeLink = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label5
        {
            get
            {
                return _Label5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label5 = value;
            }
        }

        internal virtual System.Windows.Forms.ComboBox Priority
        {
            get
            {
                return _Priority;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Priority = value;
            }
        }

        internal virtual System.Windows.Forms.ComboBox ReportListCombo
        {
            get
            {
                return _ReportListCombo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler val = new EventHandler(ReportListCombo_SelectedIndexChanged);
                if (_ReportListCombo != null)
                {
                    _ReportListCombo.SelectedIndexChanged -= val;
                }

                _ReportListCombo = value;
                if (_ReportListCombo != null)
                {
                    _ReportListCombo.SelectedIndexChanged += val;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label6
        {
            get
            {
                return _Label6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label6 = value;
            }
        }

        internal virtual System.Windows.Forms.ComboBox Folder
        {
            get
            {
                return _Folder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler val = new EventHandler(Folder_SelectedValueChanged);
                if (_Folder != null)
                {
                    _Folder.SelectedValueChanged -= val;
                }

                _Folder = value;
                if (_Folder != null)
                {
                    _Folder.SelectedValueChanged += val;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label7
        {
            get
            {
                return _Label7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label7 = value;
            }
        }

        internal virtual System.Windows.Forms.LinkLabel LinkLabel1
        {
            get
            {
                return _LinkLabel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.LinkLabelLinkClickedEventHandler val = new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
                if (_LinkLabel1 != null)
                {
                    _LinkLabel1.LinkClicked -= val;
                }

                _LinkLabel1 = value;
                if (_LinkLabel1 != null)
                {
                    _LinkLabel1.LinkClicked += val;
                }
            }
        }

        internal virtual System.Windows.Forms.DataGridView ParameterList
        {
            get
            {
                return _ParameterList;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ParameterList = value;
            }
        }

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn DisplayName
        {
            get
            {
                return _DisplayName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _DisplayName = value;
            }
        }

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn ParamaterValue
        {
            get
            {
                return _ParamaterValue;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ParamaterValue = value;
            }
        }

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn OptionalValue
        {
            get
            {
                return _OptionalValue;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _OptionalValue = value;
            }
        }

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn ParameterType
        {
            get
            {
                return _ParameterType;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ParameterType = value;
            }
        }

        internal virtual System.Windows.Forms.Button CreateXLSTemplate
        {
            get
            {
                return _CreateXLSTemplate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler val = new EventHandler(CreateXLSTemplate_Click);
                if (_CreateXLSTemplate != null)
                {
                    _CreateXLSTemplate.Click -= val;
                }

                _CreateXLSTemplate = value;
                if (_CreateXLSTemplate != null)
                {
                    _CreateXLSTemplate.Click += val;
                }
            }
        }

        internal virtual System.Windows.Forms.SaveFileDialog SaveFileDialog1
        {
            get
            {
                return _SaveFileDialog1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.ComponentModel.CancelEventHandler val = new System.ComponentModel.CancelEventHandler(SaveFileDialog1_FileOk);
                if (_SaveFileDialog1 != null)
                {
                    _SaveFileDialog1.FileOk -= val;
                }

                _SaveFileDialog1 = value;
                if (_SaveFileDialog1 != null)
                {
                    _SaveFileDialog1.FileOk += val;
                }
            }
        }

        private void FolderBrowserDialog1_HelpRequest_1(object sender, EventArgs e)
        {
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            var ssrs = new SSRSSubscriptionTool.ReportService2010.ReportingService2010();
            ssrs.Url = Strings.Trim(My.MySettingsProperty.Settings.ConsoleApplication1_ReportService2010_ReportingService2010);
            ssrs.Credentials = System.Net.CredentialCache.DefaultCredentials;
            Folder.Items.Add("/");
            foreach (var Item in ssrs.ListChildren("/", true))
            {
                if (Item.TypeName == "Folder")
                    Folder.Items.Add(Item.Path);
            }
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            string ScheduleXml;
            object[] ReportNameAndPath;
            ScheduleXml = "<ScheduleDefinition>" + "   <StartDateTime>" + StartDate.Value.ToString("yyyy-MM-dd") + "T" + StartTime.Value.ToString("HH:mm") + ":00$TZOffSet</StartDateTime>" + "   <WeeklyRecurrence>" + "      <WeeksInterval>1</WeeksInterval>" + "      <DaysOfWeek>" + "         <Monday>" + Monday.Checked + "</Monday>" + "         <Tuesday>" + Tuesday.Checked + "</Tuesday>" + "         <Wednesday>" + Wednesday.Checked + "</Wednesday>" + "         <Thursday>" + Thursday.Checked + "</Thursday>" + "         <Friday>" + Friday.Checked + "</Friday>" + "         <Saturday>" + Saturday.Checked + "</Saturday>" + "         <Sunday>" + Sunday.Checked + "</Sunday>" + "      </DaysOfWeek>" + "   </WeeklyRecurrence>" + "</ScheduleDefinition>";
            object selectedItem = ReportListCombo.SelectedItem;
            if (selectedItem is null)
            {
                Interaction.MsgBox("Choose a report first.", MsgBoxStyle.OkOnly, null);
                return;
            }
            ReportNameAndPath = (object[])NewLateBinding.LateGet(selectedItem, null, "split", new object[] { "," }, null, null, null);
            if (EmailList.Text.EndsWith(".csv", StringComparison.OrdinalIgnoreCase))
                Subscriptions.ReportSubscription(ScheduleXml, Conversions.ToString(ReportNameAndPath[0]), EmailList.Text, Desc.Text, Conversions.ToString(ReportNameAndPath[1]), Conversions.ToString(IncludeReport.Checked), Conversions.ToString(IncludeLink.Checked), RenderFormat.Text, Priority.Text);
            else
                Subscriptions.ExcelReportSubscription(ScheduleXml, Conversions.ToString(ReportNameAndPath[0]), EmailList.Text, Desc.Text, Conversions.ToString(ReportNameAndPath[1]), Conversions.ToString(IncludeReport.Checked), Conversions.ToString(IncludeLink.Checked), RenderFormat.Text, Priority.Text);
        }

        private void Label1_Click(object sender, EventArgs e)
        {
        }

        private void Button3_Click(object sender, EventArgs e)
        {
            if (OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                EmailList.Text = OpenFileDialog1.FileName;
            }
        }

        private void ReportListCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            object[] ReportNameAndPath;
            bool forRendering;
            string historyID;
            SSRSSubscriptionTool.ReportService2010.ParameterValue[] values;
            SSRSSubscriptionTool.ReportService2010.DataSourceCredentials[] Credentials;
            int RowNumber;
            object selectedItem = ReportListCombo.SelectedItem;
            if (selectedItem is null)
            {
                return;
            }
            ReportNameAndPath = (object[])NewLateBinding.LateGet(selectedItem, null, "split", new object[] { "," }, null, null, null);
            Desc.Text = Strings.Trim(Conversions.ToString(ReportNameAndPath[0]));
            var ssrs = new SSRSSubscriptionTool.ReportService2010.ReportingService2010();
            ssrs.Url = Strings.Trim(My.MySettingsProperty.Settings.ConsoleApplication1_ReportService2010_ReportingService2010);
            ssrs.Credentials = System.Net.CredentialCache.DefaultCredentials;
            string report = Strings.Replace(Strings.Trim(Conversions.ToString(ReportNameAndPath[1])), ".rdl", "", 1, -1, CompareMethod.Binary);
            forRendering = false;
            historyID = default;
            values = default;
            Credentials = default;
            SSRSSubscriptionTool.ReportService2010.ItemParameter[] ItemParameters;
            ParameterList.Rows.Clear();
            ItemParameters = ssrs.GetItemParameters(report, historyID, forRendering, values, Credentials);
            if (ItemParameters != null)
            {
                foreach (var Parms in ItemParameters)
                {
                    if (Parms.PromptUser)
                    {
                        RowNumber = ParameterList.Rows.Add();
                        ParameterList.Rows[RowNumber].Cells[1].Value = Parms.Name;
                        ParameterList.Rows[RowNumber].Cells[0].Value = Parms.Prompt;
                        ParameterList.Rows[RowNumber].Cells[2].Value = Conversions.ToString(Parms.AllowBlank);
                        ParameterList.Rows[RowNumber].Cells[3].Value = Parms.ParameterTypeName;
                    }
                }
            }
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            var f = new Settings();
            f.ShowDialog();
        }

        private void Folder_SelectedValueChanged(object sender, EventArgs e)
        {
            object Items;
            var ssrs = new SSRSSubscriptionTool.ReportService2010.ReportingService2010();
            ssrs.Url = My.MySettingsProperty.Settings.ConsoleApplication1_ReportService2010_ReportingService2010;
            ssrs.Credentials = System.Net.CredentialCache.DefaultCredentials;
            Items = ssrs.ListChildren(Folder.Text, true);
            ReportListCombo.Items.Clear();
            foreach (object Item in (IEnumerable)Items)
            {
                if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(Item, null, "TypeName", new object[] { }, null, null, null), "Report", false))
                    ReportListCombo.Items.Add(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(NewLateBinding.LateGet(Item, null, "Name", new object[] { }, null, null, null), " , "), NewLateBinding.LateGet(Item, null, "path", new object[] { }, null, null, null)), ".rdl"));
            }
        }

        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel1.LinkVisited = true;
            System.Diagnostics.Process.Start("http://www.vendor-home.example/SSRSBulkEmailSubscriptionTool");
        }

        private void CreateXLSTemplate_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application xlApp;
            Microsoft.Office.Interop.Excel.Worksheet xlSheet;
            Microsoft.Office.Interop.Excel.Workbook xlWB;
            string newFileName = Desc.Text + ".xlsx";
            SaveFileDialog1.FileName = newFileName;
            if (SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                EmailList.Text = SaveFileDialog1.FileName;
            }
            else
            {
                return;
            }

            xlApp = (Microsoft.Office.Interop.Excel.Application)Interaction.CreateObject("Excel.Application");
            xlApp.Visible = true;
            xlWB = xlApp.Workbooks.Add(Missing.Value);
            xlSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlWB.ActiveSheet;
            NewLateBinding.LateSetComplex(xlSheet.Cells[1, 1], null, "Value", new object[] { "TO" }, null, null, false, true);
            NewLateBinding.LateSetComplex(xlSheet.Cells[1, 2], null, "Value", new object[] { "DiscPrefix" }, null, null, false, true);
            NewLateBinding.LateSetComplex(xlSheet.Cells[1, 3], null, "Value", new object[] { "TimeZoneOffSet" }, null, null, false, true);
            NewLateBinding.LateSetComplex(xlSheet.Columns[3], null, "NumberFormat", new object[] { "@" }, null, null, false, true);
            NewLateBinding.LateSetComplex(xlSheet.Cells[2, 1], null, "Value", new object[] { "sample@user.example" }, null, null, false, true);
            NewLateBinding.LateSetComplex(xlSheet.Cells[2, 2], null, "Value", new object[] { "Sample Discription Prefix" }, null, null, false, true);
            NewLateBinding.LateSetComplex(xlSheet.Cells[2, 3], null, "Value", new object[] { "+05:00" }, null, null, false, true);
            int Count = 4;
            int loopTo = ParameterList.RowCount - 2;
            int i = 0;
            while (i <= loopTo)
            {
                Count = 4 + i;
                Console.WriteLine("0:" + ParameterList.Rows[i].Cells[0].Value);
                Console.WriteLine("1:" + ParameterList.Rows[i].Cells[1].Value);
                Console.WriteLine("2:" + ParameterList.Rows[i].Cells[2].Value);
                Console.WriteLine("3:" + ParameterList.Rows[i].Cells[3].Value);
                if (Operators.ConditionalCompareObjectEqual(ParameterList.Rows[i].Cells[2].Value, "False", false))
                {
                    NewLateBinding.LateSetComplex(xlSheet.Cells[1, Count], null, "Value", new object[] { "RequiredParameterValue:" + ParameterList.Rows[i].Cells[1].Value }, null, null, false, true);
                }

                if (Operators.ConditionalCompareObjectEqual(ParameterList.Rows[i].Cells[2].Value, "True", false))
                {
                    NewLateBinding.LateSetComplex(xlSheet.Cells[1, Count], null, "Value", new object[] { "OptionalParameterValue:" + ParameterList.Rows[i].Cells[1].Value }, null, null, false, true);
                }

                if (Operators.ConditionalCompareObjectEqual(ParameterList.Rows[i].Cells[3].Value, "String", false))
                {
                    NewLateBinding.LateSetComplex(xlSheet.Cells[2, Count], null, "Value", new object[] { "A Text Value" }, null, null, false, true);
                }

                if (Conversions.ToBoolean(Operators.OrObject(Operators.CompareObjectEqual(ParameterList.Rows[i].Cells[3].Value, "Integer", false), Operators.CompareObjectEqual(ParameterList.Rows[i].Cells[3].Value, "Float", false))))
                {
                    NewLateBinding.LateSetComplex(xlSheet.Cells[2, Count], null, "Value", new object[] { 1234.12 }, null, null, false, true);
                }

                if (Operators.ConditionalCompareObjectEqual(ParameterList.Rows[i].Cells[3].Value, "Boolean", false))
                {
                    NewLateBinding.LateSetComplex(xlSheet.Cells[2, Count], null, "Value", new object[] { "True / False" }, null, null, false, true);
                }

                if (Operators.ConditionalCompareObjectEqual(ParameterList.Rows[i].Cells[3].Value, "DateTime", false))
                {
                    NewLateBinding.LateSetComplex(xlSheet.Cells[2, Count], null, "Value", new object[] { "mm/dd/yyyy hh:mm" }, null, null, false, true);
                }

                i++;
            }

            xlSheet.Range["A:F"].Select();
            xlSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlApp.ActiveSheet;
            var TableRange = xlSheet.Range["a:" + ColumnIndexToColumnLetter(Count)];
            FormatAsTable(TableRange, "Table1", "TableStyleMedium15");
            xlSheet.ListObjects["Table1"].TableStyle = "TableStyleMedium2";
            NewLateBinding.LateCall(NewLateBinding.LateGet(xlSheet.Columns["A:" + ColumnIndexToColumnLetter(Count)], null, "EntireColumn", new object[] { }, null, null, null), null, "AutoFit", new object[] { }, null, null, null, true);
            xlWB.SaveAs(EmailList.Text);
        }

        private void SaveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        public void FormatAsTable(Microsoft.Office.Interop.Excel.Range SourceRange, string TableName, string TableStyleName)
        {
            SourceRange.Worksheet.ListObjects.Add(Microsoft.Office.Interop.Excel.XlListObjectSourceType.xlSrcRange, SourceRange, Type.Missing, Microsoft.Office.Interop.Excel.XlYesNoGuess.xlYes, Type.Missing).Name = TableName;
            SourceRange.Select();
            SourceRange.Worksheet.ListObjects[TableName].TableStyle = TableStyleName;
        }

        // Takes a column number (1-based) and returns the letter representation, as it would appear in Excel:
        // 1 = A, 2 = B, 3 = C, ... 26 = Z, 27 = AA, 28 = AB, ... 256 = IV, 257 = IW, ... 16384 = XFD.
        private string ColumnIndexToColumnLetter(int colIndex)
        {
            string ColumnLetter;
            int div = colIndex;
            ColumnLetter = string.Empty;
            int mod = 0;
            while (div > 0)
            {
                mod = (div - 1) % 26;
                ColumnLetter = Conversions.ToString(Strings.Chr(65 + mod)) + ColumnLetter;
                div = (div - mod) / 26;
            }

            return ColumnLetter;
        }
    }
}
