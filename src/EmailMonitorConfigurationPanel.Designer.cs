namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	partial class EmailMonitorConfigurationPanel
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent( )
		{
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer4 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer3 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeafThatLooksEditable3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeafThatLooksEditable4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeafThatLooksEditable5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeafThatLooksEditable6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeafThatLooksEditable7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeafThatLooksEditable8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer5 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._pollingEnabledBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.emailMonitorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._timeIntervalDescriptionBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._panelDescriptionBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.processMessagesNowButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.emailMonitorSystemLog = new BrariVan.Application.TechnicianClient.AddIn.Administration.SystemLogViewer();
            this._pollingIntervalBrariVanUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
            this.tableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.emailMonitorBindingSource)).BeginInit();
            this.baseTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pollingEnabledBrariVanCheckBox
            // 
            this._pollingEnabledBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pollingEnabledBrariVanCheckBox.AutoSize = true;
            this.baseTableLayoutPanel.SetColumnSpan(this._pollingEnabledBrariVanCheckBox, 2);
            this._pollingEnabledBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.emailMonitorBindingSource, "FrequencyEnabled", true));
            this._pollingEnabledBrariVanCheckBox.Location = new System.Drawing.Point( 0, 23 + 0 );
            this._pollingEnabledBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 20, 0);
            this._pollingEnabledBrariVanCheckBox.Name = "_pollingEnabledBrariVanCheckBox";
            this._pollingEnabledBrariVanCheckBox.Size = new System.Drawing.Size(388, 17);
            this._pollingEnabledBrariVanCheckBox.TabIndex = 1;
            this._pollingEnabledBrariVanCheckBox.Text = "Enable the processing of incoming email messages.";
            this._pollingEnabledBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // emailMonitorBindingSource
            // 
            this.emailMonitorBindingSource.DataSource = typeof(BrariVan.Business.HelpDesk.EmailMonitorSettingsConfiguration);
            // 
            // _timeIntervalDescriptionBrariVanLabel
            // 
            this._timeIntervalDescriptionBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._timeIntervalDescriptionBrariVanLabel.AutoSize = true;
            this.baseTableLayoutPanel.SetColumnSpan(this._timeIntervalDescriptionBrariVanLabel, 2);
            this._timeIntervalDescriptionBrariVanLabel.IsRequired = false;
            this._timeIntervalDescriptionBrariVanLabel.Location = new System.Drawing.Point(15, 45);
            this._timeIntervalDescriptionBrariVanLabel.Margin = new System.Windows.Forms.Padding(15, 5, 5, 0);
            this._timeIntervalDescriptionBrariVanLabel.Name = "_timeIntervalDescriptionBrariVanLabel";
            this._timeIntervalDescriptionBrariVanLabel.Size = new System.Drawing.Size(388, 13);
            this._timeIntervalDescriptionBrariVanLabel.TabIndex = 4;
            this._timeIntervalDescriptionBrariVanLabel.Text = "Specify the time interval to wait between checking for email messages.";
            // 
            // _panelDescriptionBrariVanLabel
            // 
            this._panelDescriptionBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panelDescriptionBrariVanLabel.AutoSize = true;
            this.baseTableLayoutPanel.SetColumnSpan(this._panelDescriptionBrariVanLabel, 2);
            this._panelDescriptionBrariVanLabel.IsRequired = false;
            this._panelDescriptionBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._panelDescriptionBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this._panelDescriptionBrariVanLabel.Name = "_panelDescriptionBrariVanLabel";
            this._panelDescriptionBrariVanLabel.Size = new System.Drawing.Size(403, 13);
            this._panelDescriptionBrariVanLabel.TabIndex = 0;
            this._panelDescriptionBrariVanLabel.Text = "This feature will create work orders from submitted email requests.";
            // 
            // processMessagesNowButton
            // 
            this.processMessagesNowButton.AutoSize = true;
            this.processMessagesNowButton.Location = new System.Drawing.Point(0, 113);
            this.processMessagesNowButton.Margin = new System.Windows.Forms.Padding(0, 15, 5, 0);
            this.processMessagesNowButton.MaximumSize = new System.Drawing.Size(250, 23);
            this.processMessagesNowButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.processMessagesNowButton.Name = "processMessagesNowButton";
            this.processMessagesNowButton.Size = new System.Drawing.Size(104, 23);
            this.processMessagesNowButton.TabIndex = 2;
            this.processMessagesNowButton.Text = "Check Email Now";
            this.processMessagesNowButton.UseVisualStyleBackColor = true;
            // 
            // emailMonitorSystemLog
            // 
            this.baseTableLayoutPanel.SetColumnSpan(this.emailMonitorSystemLog, 2);
            this.emailMonitorSystemLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailMonitorSystemLog.GridRefreshIntervalMinutes = 5;
            this.emailMonitorSystemLog.Location = new System.Drawing.Point(0, 151);
            this.emailMonitorSystemLog.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            metadataContainer1.ComponentName = "systemLogGrid";
            metadataContainer4.ComponentName = "internalMenuStrip";
            metadataLinkableContainer3.ComponentName = null;
            metadataLinkableContainer3.Id = -1;
            metadataContainer4.MetadataIds.Add(metadataLinkableContainer3);
            metadataContainer1.MetadataIds.Add(metadataContainer4);
            metadataLeafThatLooksEditable3.ComponentName = "purgeSystemLogButton";
            metadataLeafThatLooksEditable3.Id = 5094;
            metadataLeafThatLooksEditable4.ComponentName = "detailsButton";
            metadataLeafThatLooksEditable4.Id = 7410;
            metadataLeafThatLooksEditable5.ComponentName = "refreshButton";
            metadataLeafThatLooksEditable5.Id = 6268;
            metadataLeafThatLooksEditable6.ComponentName = "systemLogGridLabel";
            metadataLeafThatLooksEditable6.Id = 5093;
            this.emailMonitorSystemLog.MetadataIds.Add(metadataContainer1);
            this.emailMonitorSystemLog.MetadataIds.Add(metadataLeafThatLooksEditable3);
            this.emailMonitorSystemLog.MetadataIds.Add(metadataLeafThatLooksEditable4);
            this.emailMonitorSystemLog.MetadataIds.Add(metadataLeafThatLooksEditable5);
            this.emailMonitorSystemLog.MetadataIds.Add(metadataLeafThatLooksEditable6);
            this.emailMonitorSystemLog.Name = "emailMonitorSystemLog";
            this.emailMonitorSystemLog.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.emailMonitorSystemLog.Size = new System.Drawing.Size(408, 313);
            this.emailMonitorSystemLog.SystemLogContext = BrariVan.Core.BOM.SystemLog.Context.EmailMonitor;
            this.emailMonitorSystemLog.TabIndex = 3;
            this.emailMonitorSystemLog.ConsolidateMetadataIds();
            // 
            // _pollingIntervalBrariVanUpDown
            // 
            this._pollingIntervalBrariVanUpDown.AutoSize = true;
            this._pollingIntervalBrariVanUpDown.Caption = "Time Interval:";
            this._pollingIntervalBrariVanUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.emailMonitorBindingSource, "TimeInterval", true));
            this._pollingIntervalBrariVanUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._pollingIntervalBrariVanUpDown.FormKey = null;
            this._pollingIntervalBrariVanUpDown.HasPaddingForErrorIcon = true;
            this._pollingIntervalBrariVanUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._pollingIntervalBrariVanUpDown.Location = new System.Drawing.Point(15, 63);
            this._pollingIntervalBrariVanUpDown.Margin = new System.Windows.Forms.Padding(15, 5, 0, 0);
            this._pollingIntervalBrariVanUpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._pollingIntervalBrariVanUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._pollingIntervalBrariVanUpDown.MinimumSize = new System.Drawing.Size(0, 35);
            this._pollingIntervalBrariVanUpDown.Name = "_pollingIntervalBrariVanUpDown";
            this._pollingIntervalBrariVanUpDown.Size = new System.Drawing.Size(133, 35);
            this._pollingIntervalBrariVanUpDown.TabIndex = 2;
            this._pollingIntervalBrariVanUpDown.Text = "1";
            this._pollingIntervalBrariVanUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tableLayoutOrganizer
            // 
            this.tableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // baseTableLayoutPanel
            // 
            this.baseTableLayoutPanel.ColumnCount = 2;
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 207F));
            this.baseTableLayoutPanel.Controls.Add(this._pollingEnabledBrariVanCheckBox, 0, 1);
            this.baseTableLayoutPanel.Controls.Add(this._timeIntervalDescriptionBrariVanLabel, 0, 2);
            this.baseTableLayoutPanel.Controls.Add(this._panelDescriptionBrariVanLabel, 0, 0);
            this.baseTableLayoutPanel.Controls.Add(this.processMessagesNowButton, 0, 5);
            this.baseTableLayoutPanel.Controls.Add(this.emailMonitorSystemLog, 0, 6);
            this.baseTableLayoutPanel.Controls.Add(this._pollingIntervalBrariVanUpDown, 0, 3);
            this.baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.baseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            this.baseTableLayoutPanel.RowCount = 7;
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.baseTableLayoutPanel.Size = new System.Drawing.Size(408, 464);
            this.baseTableLayoutPanel.TabIndex = 4;
            // 
            // EmailMonitorConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.baseTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeafThatLooksEditable7.ComponentName = "_pollingEnabledBrariVanCheckBox";
            metadataLeafThatLooksEditable7.Id = 1087;
            metadataLeafThatLooksEditable7.ThisComponent = this._pollingEnabledBrariVanCheckBox;
            metadataLeafThatLooksEditable8.ComponentName = "_timeIntervalDescriptionBrariVanLabel";
            metadataLeafThatLooksEditable8.Id = 2879;
            metadataLeafThatLooksEditable8.ThisComponent = this._timeIntervalDescriptionBrariVanLabel;
            metadataLeaf1.ComponentName = "_panelDescriptionBrariVanLabel";
            metadataLeaf1.Id = 1085;
            metadataLeaf1.ThisComponent = this._panelDescriptionBrariVanLabel;
            metadataLeaf5.ComponentName = "processMessagesNowButton";
            metadataLeaf5.Id = 5092;
            metadataLeaf5.ThisComponent = this.processMessagesNowButton;
            metadataContainer5.ComponentName = "SystemLogViewer";
            metadataContainer5.MetadataIds.Add(metadataContainer1);
            metadataContainer5.MetadataIds.Add(metadataLeafThatLooksEditable3);
            metadataContainer5.MetadataIds.Add(metadataLeafThatLooksEditable4);
            metadataContainer5.MetadataIds.Add(metadataLeafThatLooksEditable5);
            metadataContainer5.MetadataIds.Add(metadataLeafThatLooksEditable6);
            metadataContainer5.ThisComponent = this.emailMonitorSystemLog;
            metadataLeaf6.ComponentName = "BrariVanLabeledNumericUpDown";
            metadataLeaf6.Id = 1088;
            metadataLeaf6.ThisComponent = this._pollingIntervalBrariVanUpDown;
            this.MetadataIds.Add(metadataLeafThatLooksEditable7);
            this.MetadataIds.Add(metadataLeafThatLooksEditable8);
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataContainer5);
            this.MetadataIds.Add(metadataLeaf6);
            this.Name = "EmailMonitorConfigurationPanel";
            this.Size = new System.Drawing.Size(408, 464);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.emailMonitorBindingSource)).EndInit();
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.baseTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

		private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer;
		private System.Windows.Forms.BindingSource emailMonitorBindingSource;
		private BrariVan.Application.Framework.WinForms.BrariVanCheckBox _pollingEnabledBrariVanCheckBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown _pollingIntervalBrariVanUpDown;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel _panelDescriptionBrariVanLabel;
		private System.Windows.Forms.TableLayoutPanel baseTableLayoutPanel;
		private BrariVan.Application.Framework.WinForms.BrariVanLabel _timeIntervalDescriptionBrariVanLabel;
		private BrariVan.Application.Framework.WinForms.BrariVanButton processMessagesNowButton;
		private Administration.SystemLogViewer emailMonitorSystemLog;

	}
}
