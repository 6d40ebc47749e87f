using System;
using System.Runtime.CompilerServices;
namespace SSRSSubscriptionTool
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Settings : System.Windows.Forms.Form
    {
        public Settings()
        {
            InitializeComponent();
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

        [AccessedThroughProperty("Label1")]
        private System.Windows.Forms.Label _Label1;
        [AccessedThroughProperty("ReportServerUrl")]
        private System.Windows.Forms.TextBox _ReportServerUrl;
        [AccessedThroughProperty("OK")]
        private System.Windows.Forms.Button _OK;
        [AccessedThroughProperty("Cancel")]
        private System.Windows.Forms.Button _Cancel;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Label1 = new System.Windows.Forms.Label();
            ReportServerUrl = new System.Windows.Forms.TextBox();
            OK = new System.Windows.Forms.Button();
            Cancel = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(12, 15);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(101, 13);
            Label1.TabIndex = 0;
            Label1.Text = "Report Server URL";
            // 
            // ReportServerUrl
            // 
            ReportServerUrl.Location = new System.Drawing.Point(119, 12);
            ReportServerUrl.Name = "ReportServerUrl";
            ReportServerUrl.Size = new System.Drawing.Size(400, 20);
            ReportServerUrl.TabIndex = 1;
            ReportServerUrl.Text = My.MySettingsProperty.Settings.ConsoleApplication1_ReportService2010_ReportingService2010;
            // 
            // OK
            // 
            OK.Location = new System.Drawing.Point(363, 45);
            OK.Name = "OK";
            OK.Size = new System.Drawing.Size(75, 23);
            OK.TabIndex = 2;
            OK.Text = "OK";
            OK.UseVisualStyleBackColor = true;
            // 
            // Cancel
            // 
            Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Cancel.Location = new System.Drawing.Point(444, 45);
            Cancel.Name = "Cancel";
            Cancel.Size = new System.Drawing.Size(75, 23);
            Cancel.TabIndex = 3;
            Cancel.Text = "Cancel";
            Cancel.UseVisualStyleBackColor = true;
            // 
            // Settings
            // 
            AcceptButton = OK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = Cancel;
            ClientSize = new System.Drawing.Size(531, 80);
            Controls.Add(Cancel);
            Controls.Add(OK);
            Controls.Add(ReportServerUrl);
            Controls.Add(Label1);
            Name = "Settings";
            Text = "Settings";
            ResumeLayout(false);
            PerformLayout();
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

        internal virtual System.Windows.Forms.TextBox ReportServerUrl
        {
            get
            {
                return _ReportServerUrl;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ReportServerUrl = value;
            }
        }

        internal virtual System.Windows.Forms.Button OK
        {
            get
            {
                return _OK;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler val = new EventHandler(OK_Click);
                if (_OK != null)
                {
                    _OK.Click -= val;
                }

                _OK = value;
                if (_OK != null)
                {
                    _OK.Click += val;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Cancel
        {
            get
            {
                return _Cancel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Cancel = value;
            }
        }

        private void OK_Click(object sender, EventArgs e)
        {
            var config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            var section = (System.Configuration.ClientSettingsSection)config.GetSection("applicationSettings/SSRSSubscriptionTool.My.MySettings");
            section.Settings.Get("ConsoleApplication1_ReportService2010_ReportingService2010").Value.ValueXml.InnerText = ReportServerUrl.Text;
            config.Save();
            System.Configuration.ConfigurationManager.RefreshSection("applicationSettings/SSRSSubscriptionTool.My.MySettings");
            My.MySettings.Default.Reload();
            Close();
        }
    }
}
