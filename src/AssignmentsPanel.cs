/*
 * Shows the assignments that belong to a work order or incident template: a grid of child records,
 * counts of total, open and pending assignments, and an Add button. The constructor picks the grid
 * view key and context commands by whether the parent is a template. BindPanelToData then sets the
 * grid filter and counts and hooks the events that keep them current. Counts combine database
 * queries through the help desk service with the in-memory pending list. A record that is new and
 * unsaved gets no filter and zero stored counts until its Id changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	public class AssignmentsPanel : BrariVanPanel
	{
		/// <summary>
		/// Grid view keys, chosen once in the constructor depending on whether the parent is an
		/// IncidentTemplate.
		/// </summary>
		private const string WorkOrderAssignmentsGridViewKey = "WorkOrderAssignments";
		private const string TemplateAssignmentsGridViewKey = "TemplateAssignments";
	
		private const string WorkOrderIdPropertyName = "Id";
		
		/// <summary>
		/// Metadata string ids for the save prompt in AddAssignment, and for the validator
		/// registered in BindPanelToData.
		/// </summary>
		private const int AddSaveTitleId = 1904;
		private const int AddSaveFormatId = 1905;
		private const int PendingAssignmentsInfoMetadataId = 7408;
		
		/// <summary>
		/// The parent editable object, cast once and shared by every method. All queries and the
		/// filter are keyed on its Id.
		/// </summary>
		private WorkOrder _workOrder;

		internal BrariVanButton AddButton
		{
			get { return addButton; }
		}
	
	  public AssignmentsPanel(BrariVanForm parentBrariVanForm) : base(parentBrariVanForm)
    {
      InitializeComponent();
			
			// The cast throws InvalidCastException if the parent form's object is not a WorkOrder.
			_workOrder = (WorkOrder)ParentEditableObject;

			// Templates get no grid preview and no copy command.
			if (_workOrder is IncidentTemplate)
			{
				workOrderGridPanel.AllowGridPreviewing = false;
				workOrderGridPanel.GridViewKey = TemplateAssignmentsGridViewKey;
				workOrderGridPanel.ContextMenuCommandNames.AddRange(new string[] {"OpenWorkOrder", "DeleteWorkOrder"});
			}
			else
			{
				workOrderGridPanel.GridViewKey = WorkOrderAssignmentsGridViewKey;
				workOrderGridPanel.ContextMenuCommandNames.AddRange(new string[] {"OpenWorkOrder", "CopyWorkOrder", "DeleteWorkOrder"});
			}
    }
		
		protected override void BindPanelToData()
		{
			base.BindPanelToData();
			UpdateGridFilter();
			UpdateAssignmentCounts();
			
			// Only unsaved records listen for PropertyChanged, so the filter can be set once the
			// first save assigns an Id.
			if (_workOrder.IsWorkOrderNewAndUnsaved)
			{
				_workOrder.PropertyChanged += new PropertyChangedEventHandler(_workOrder_PropertyChanged);
			}
			
			// Pending assignments and their validation apply only to work orders, not templates.
			if (!(_workOrder is IncidentTemplate))
			{
				_workOrder.PendingAssignments.ListChanged += OnPendingAssignmentsListChanged;
				// Revalidates whenever UpdateAssignmentCounts writes a different pending count
				// into this label.
				pendingAssignmentsCountLabel.TextChanged += new EventHandler(pendingAssignmentsCountTextBox_TextChanged);
				
				ValidatorManager.RegisterCustomValidator(this.ParentBrariVanForm, pendingAssignmentsCountLabel, PendingAssignmentsInfoMetadataId,
					new CustomValidator.ValidatingEventHandler(pendingAssignmentsValidator_Validating));
			}
			
			workOrderGridPanel.GridRefreshed += new EventHandler(workOrderGridPanel_GridRefreshed);
		}

	/// <summary>
	/// An Id of 0 means the record has no saved identity, so the user must agree to save first.
	/// Answering No, or a failed save, aborts before the shared NewAssignment command is configured
	/// and run.
	/// </summary>
	internal void AddAssignment()
	{
		if (_workOrder.Id == 0)
		{
			if (TDE.ShowDialog(HelpDeskCommon.GetMetaString(AddSaveFormatId), HelpDeskCommon.GetMetaString(AddSaveTitleId),
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}

				if (!this.ParentBrariVanForm.Save())
				{
					return;
				}
		}
		
		NewAssignmentCommand newAssignment = (NewAssignmentCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands["NewAssignment"];
		newAssignment.CreateTemplate = (_workOrder is IncidentTemplate);
		newAssignment.ApplicationWindow = ParentBrariVanForm;
		newAssignment.Execute(TDE.ActiveWindow);
	}

		/// <summary>
		/// Detaches itself after the first Id change, so the filter is rebuilt only once.
		/// </summary>
		private void _workOrder_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == WorkOrderIdPropertyName)
			{
				UpdateGridFilter();
				_workOrder.PropertyChanged -= new PropertyChangedEventHandler(_workOrder_PropertyChanged);
			}
		}
		
		private void workOrderGridPanel_GridRefreshed(object sender, EventArgs e)
		{
			UpdateAssignmentCounts();
		}

	  private void OnAdd(object sender, EventArgs e)
	  {
		  this.AddAssignment();
	  }

		/// <summary>
		/// For example, with 2 pending items the panel is marked invalid, the warning and pending
		/// labels are shown, and the layout shifts down 5 pixels. With 0 pending, all of this is
		/// reverted.
		/// </summary>
		private void pendingAssignmentsValidator_Validating(object sender, ValidatingCancelEventArgs e)
		{
			if (_workOrder.PendingAssignments.Count > 0)
			{
				e.ValidationStatus = ControlValidationStatus.Invalid;
				pendingAssignmentsWarningLabel.Visible = true;
				pendingAssignmentsCountLabel.Visible = true;
				pendingAssignmentsLabel.Visible = true;
				tableLayoutPanel.Padding = new Padding(0, 5, 0, 0);
			}
			else
			{
				e.ValidationStatus = ControlValidationStatus.Valid;
				pendingAssignmentsWarningLabel.Visible = false;
				pendingAssignmentsCountLabel.Visible = false;
				pendingAssignmentsLabel.Visible = false;
				tableLayoutPanel.Padding = new Padding(0, 0, 0, 0);
			}
		}
		
		/// <summary>
		/// Reacts only when the list becomes empty. Counts and the grid are then reloaded so they
		/// show the stored records.
		/// </summary>
		private void OnPendingAssignmentsListChanged(object sender, ListChangedEventArgs e)
		{
			if (_workOrder.PendingAssignments.Count == 0)
			{
				UpdateAssignmentCounts();
				workOrderGridPanel.RefreshGrid();
			}
		}
		
		private void pendingAssignmentsCountTextBox_TextChanged(object sender, EventArgs e)
		{
			// ValidationConstraints.None validates every child control regardless of visibility or
			// enabled state.
			this.ValidateChildren(ValidationConstraints.None);
		}

		private void UpdateGridFilter()
		{
			string filter = GetGridFilter();
			workOrderGridPanel.UpdateGridFilter(filter);
		}
		
		/// <summary>
		/// Returns 0 without touching the database for unsaved records. Each call opens its own
		/// session, and finally closes it even if the query throws.
		/// </summary>
		private int GetAssignmentsCount()
		{
			int count = 0;
			
			if (!_workOrder.IsWorkOrderNewAndUnsaved)
			{
				DBSession session = DBSession.OpenNew(TDE.Credentials);
				
				try
				{
					using (session = session.Connect())
					{
						if (_workOrder is IncidentTemplate)
						{
							count = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetAssignmentTemplateCount(session, _workOrder.Id);
						}
						else
						{
							count = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetAssignmentsCount(session, _workOrder.Id);
						}
					}
				}
				finally
				{
					session.Close();
				}
			}
			
			return count;
		}
		
		/// <summary>
		/// Follows the same session pattern as GetAssignmentsCount, but uses the open-count
		/// queries.
		/// </summary>
		private int GetOpenAssignmentsCount()
		{
			int count = 0;
			
			if (!_workOrder.IsWorkOrderNewAndUnsaved)
			{
				DBSession session = DBSession.OpenNew(TDE.Credentials);
				
				try
				{
					using (session = session.Connect())
					{
						if (_workOrder is IncidentTemplate)
						{
							count = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetOpenAssignmentTemplateCount(session, _workOrder.Id);
						}
						else
						{
							count = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetOpenAssignmentsCount(session, _workOrder.Id);
						}
					}
				}
				finally
				{
					session.Close();
				}
			}
			
			return count;
		}
		
		/// <summary>
		/// Total is stored plus pending: 4 saved and 2 pending show "6". The open count excludes
		/// pending items.
		/// </summary>
		private void UpdateAssignmentCounts()
		{
			totalAssignmentsCountLabel.Text = (GetAssignmentsCount() + _workOrder.PendingAssignments.Count).ToString();
			openAssignmentsCountLabel.Text = GetOpenAssignmentsCount().ToString();
			pendingAssignmentsCountLabel.Text = _workOrder.PendingAssignments.Count.ToString();
		}
		
		/// <summary>
		/// Returns null for unsaved records. For a work order with Id 57, it returns
		/// "WORKORDERTYPEID=1 AND PARENTWOID=57", and templates use type 3.
		/// </summary>
		private string GetGridFilter()
		{
			string filter = null;
			
			if (!_workOrder.IsWorkOrderNewAndUnsaved)
			{
				int workOrderTypeId = (_workOrder is IncidentTemplate) ? 3 : 1;
				filter = string.Format("WORKORDERTYPEID={0} AND PARENTWOID={1}", workOrderTypeId, _workOrder.Id);
			}
			
			return filter;
		}
		
		/// <summary>
		/// Detaches from the work order's events so that object stops referencing this panel.
		/// Removing a handler that was never added has no effect.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_workOrder != null)
				{
					_workOrder.PropertyChanged -= new PropertyChangedEventHandler(_workOrder_PropertyChanged);
					_workOrder.PendingAssignments.ListChanged -= OnPendingAssignmentsListChanged;
				}

				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		
		
		#region Designer generated code
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private WorkOrderGridPanel workOrderGridPanel;
		private BrariVanLabel totalAssignmentsLabel;
		private BrariVanLabel totalAssignmentsCountLabel;
		private BrariVanLabel pendingAssignmentsCountLabel;
		private BrariVanLabel pendingAssignmentsLabel;
		private BrariVanButton addButton;
		private BrariVanLabel openAssignmentsLabel;
		private BrariVanLabel openAssignmentsCountLabel;
		private BrariVanResizableLabel pendingAssignmentsWarningLabel;
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.totalAssignmentsLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.totalAssignmentsCountLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.pendingAssignmentsCountLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.pendingAssignmentsLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.openAssignmentsLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.openAssignmentsCountLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.addButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this.pendingAssignmentsWarningLabel = new BrariVan.Application.Framework.WinForms.BrariVanResizableLabel();
			this.workOrderGridPanel = new WorkOrderGridPanel();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// totalAssignmentsLabel
			// 
			this.totalAssignmentsLabel.AutoSize = true;
			this.totalAssignmentsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.totalAssignmentsLabel.IsRequired = false;
			this.totalAssignmentsLabel.Location = new System.Drawing.Point(0, 340);
			this.totalAssignmentsLabel.Margin = new System.Windows.Forms.Padding(0, 5, 2, 0);
			this.totalAssignmentsLabel.Name = "totalAssignmentsLabel";
			this.totalAssignmentsLabel.Size = new System.Drawing.Size(111, 13);
			this.totalAssignmentsLabel.TabIndex = 8;
			this.totalAssignmentsLabel.Text = "Total Assignments:";
			this.totalAssignmentsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// totalAssignmentsCountLabel
			// 
			this.totalAssignmentsCountLabel.AutoSize = true;
			this.totalAssignmentsCountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.totalAssignmentsCountLabel.IsRequired = false;
			this.totalAssignmentsCountLabel.Location = new System.Drawing.Point(113, 340);
			this.totalAssignmentsCountLabel.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.totalAssignmentsCountLabel.Name = "totalAssignmentsCountLabel";
			this.totalAssignmentsCountLabel.Size = new System.Drawing.Size(223, 13);
			this.totalAssignmentsCountLabel.TabIndex = 9;
			this.totalAssignmentsCountLabel.Text = "0";
			this.totalAssignmentsCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pendingAssignmentsCountLabel
			// 
			this.pendingAssignmentsCountLabel.AutoSize = true;
			this.pendingAssignmentsCountLabel.Dock = System.Windows.Forms.DockStyle.Left;
			this.pendingAssignmentsCountLabel.IsRequired = false;
			this.pendingAssignmentsCountLabel.Location = new System.Drawing.Point(113, 304);
			this.pendingAssignmentsCountLabel.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.pendingAssignmentsCountLabel.Name = "pendingAssignmentsCountLabel";
			this.pendingAssignmentsCountLabel.Size = new System.Drawing.Size(13, 13);
			this.pendingAssignmentsCountLabel.TabIndex = 6;
			this.pendingAssignmentsCountLabel.Text = "0";
			this.pendingAssignmentsCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pendingAssignmentsCountLabel.Visible = false;
			// 
			// pendingAssignmentsLabel
			// 
			this.pendingAssignmentsLabel.AutoSize = true;
			this.pendingAssignmentsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pendingAssignmentsLabel.IsRequired = false;
			this.pendingAssignmentsLabel.Location = new System.Drawing.Point(0, 304);
			this.pendingAssignmentsLabel.Margin = new System.Windows.Forms.Padding(0, 5, 2, 0);
			this.pendingAssignmentsLabel.Name = "pendingAssignmentsLabel";
			this.pendingAssignmentsLabel.Size = new System.Drawing.Size(111, 13);
			this.pendingAssignmentsLabel.TabIndex = 3;
			this.pendingAssignmentsLabel.Text = "Pending Assignments:";
			this.pendingAssignmentsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pendingAssignmentsLabel.Visible = false;
			// 
			// openAssignmentsLabel
			// 
			this.openAssignmentsLabel.AutoSize = true;
			this.openAssignmentsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.openAssignmentsLabel.IsRequired = false;
			this.openAssignmentsLabel.Location = new System.Drawing.Point(0, 322);
			this.openAssignmentsLabel.Margin = new System.Windows.Forms.Padding(0, 5, 2, 0);
			this.openAssignmentsLabel.Name = "openAssignmentsLabel";
			this.openAssignmentsLabel.Size = new System.Drawing.Size(111, 13);
			this.openAssignmentsLabel.TabIndex = 2;
			this.openAssignmentsLabel.Text = "Open Assignments:";
			this.openAssignmentsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// openAssignmentsCountLabel
			// 
			this.openAssignmentsCountLabel.AutoSize = true;
			this.openAssignmentsCountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.openAssignmentsCountLabel.IsRequired = false;
			this.openAssignmentsCountLabel.Location = new System.Drawing.Point(113, 322);
			this.openAssignmentsCountLabel.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.openAssignmentsCountLabel.Name = "openAssignmentsCountLabel";
			this.openAssignmentsCountLabel.Size = new System.Drawing.Size(223, 13);
			this.openAssignmentsCountLabel.TabIndex = 5;
			this.openAssignmentsCountLabel.Text = "0";
			this.openAssignmentsCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// addButton
			// 
			this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.addButton.AutoSize = true;
			this.addButton.Location = new System.Drawing.Point(336, 327);
			this.addButton.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
			this.addButton.Name = "addButton";
			this.tableLayoutPanel.SetRowSpan(this.addButton, 2);
			this.addButton.Size = new System.Drawing.Size(75, 23);
			this.addButton.TabIndex = 1;
			this.addButton.Text = "Add";
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new System.EventHandler(this.OnAdd);
			// 
			// pendingAssignmentsWarningLabel
			// 
			this.pendingAssignmentsWarningLabel.Appearance.BackColor = System.Drawing.SystemColors.Info;
			this.pendingAssignmentsWarningLabel.Appearance.Options.UseBackColor = true;
			this.pendingAssignmentsWarningLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.pendingAssignmentsWarningLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.pendingAssignmentsWarningLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.pendingAssignmentsWarningLabel.Location = new System.Drawing.Point(0, 0);
			this.pendingAssignmentsWarningLabel.Name = "pendingAssignmentsWarningLabel";
			this.pendingAssignmentsWarningLabel.Padding = new System.Windows.Forms.Padding(3);
			this.pendingAssignmentsWarningLabel.Size = new System.Drawing.Size(416, 34);
			this.pendingAssignmentsWarningLabel.TabIndex = 10;
			this.pendingAssignmentsWarningLabel.Text = "This Work Order uses a template that has pending Assignments. You must first save" +
					" this Work Order in order to create the Assignments and view them.";
			this.pendingAssignmentsWarningLabel.Visible = false;
			// 
			// workOrderGridPanel
			// 
			this.tableLayoutPanel.SetColumnSpan(this.workOrderGridPanel, 3);
			this.workOrderGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.workOrderGridPanel.Location = new System.Drawing.Point(0, 0);
			this.workOrderGridPanel.Margin = new System.Windows.Forms.Padding(0);
			BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer5 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			metadataContainer5.ComponentName = "grid";
			BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer6 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			metadataContainer6.ComponentName = "internalMenuStrip";
			BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLink6 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
			metadataLink6.ComponentName = null;
			metadataLink6.Id = -1;
			metadataContainer6.MetadataIds.Add(metadataLink6);
			metadataContainer5.MetadataIds.Add(metadataContainer6);
			this.workOrderGridPanel.MetadataIds.Add(metadataContainer5);
			this.workOrderGridPanel.Name = "workOrderGridPanel";
			this.workOrderGridPanel.Size = new System.Drawing.Size(416, 299);
			this.workOrderGridPanel.TabIndex = 7;
			this.workOrderGridPanel.ConsolidateMetadataIds();
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.AutoSize = true;
			this.tableLayoutPanel.ColumnCount = 3;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.Controls.Add(this.totalAssignmentsLabel, 0, 3);
			this.tableLayoutPanel.Controls.Add(this.totalAssignmentsCountLabel, 0, 3);
			this.tableLayoutPanel.Controls.Add(this.pendingAssignmentsCountLabel, 1, 1);
			this.tableLayoutPanel.Controls.Add(this.pendingAssignmentsLabel, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.openAssignmentsLabel, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.openAssignmentsCountLabel, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.workOrderGridPanel, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.addButton, 2, 2);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 34);
			this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 1;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(416, 353);
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// AssignmentsPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			this.Controls.Add(this.pendingAssignmentsWarningLabel);
			this.Margin = new System.Windows.Forms.Padding(0);
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			metadataLeaf1.ComponentName = "totalAssignmentsLabel";
			metadataLeaf1.Id = 1505;
			metadataLeaf1.ThisComponent = this.totalAssignmentsLabel;
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			metadataLeaf2.ComponentName = "totalAssignmentsCountLabel";
			metadataLeaf2.Id = -1;
			metadataLeaf2.ThisComponent = this.totalAssignmentsCountLabel;
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			metadataLeaf3.ComponentName = "pendingAssignmentsCountLabel";
			metadataLeaf3.Id = -1;
			metadataLeaf3.ThisComponent = this.pendingAssignmentsCountLabel;
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			metadataLeaf9.ComponentName = "pendingAssignmentsLabel";
			metadataLeaf9.Id = 7409;
			metadataLeaf9.ThisComponent = this.pendingAssignmentsLabel;
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			metadataLeaf4.ComponentName = "openAssignmentsLabel";
			metadataLeaf4.Id = 2030;
			metadataLeaf4.ThisComponent = this.openAssignmentsLabel;
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			metadataLeaf5.ComponentName = "openAssignmentsCountLabel";
			metadataLeaf5.Id = -1;
			metadataLeaf5.ThisComponent = this.openAssignmentsCountLabel;
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			metadataLeaf6.ComponentName = "addButton";
			metadataLeaf6.Id = 1506;
			metadataLeaf6.ThisComponent = this.addButton;
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			metadataLeaf7.ComponentName = "pendingAssignmentsWarningLabel";
			metadataLeaf7.Id = 7408;
			metadataLeaf7.ThisComponent = this.pendingAssignmentsWarningLabel;
			this.MetadataIds.Add(metadataLeaf1);
			this.MetadataIds.Add(metadataLeaf2);
			this.MetadataIds.Add(metadataLeaf3);
			this.MetadataIds.Add(metadataLeaf9);
			this.MetadataIds.Add(metadataLeaf4);
			this.MetadataIds.Add(metadataLeaf5);
			this.MetadataIds.Add(metadataLeaf6);
			this.MetadataIds.Add(metadataLeaf7);
			this.Name = "AssignmentsPanel";
			this.Size = new System.Drawing.Size(416, 387);
			this.ConsolidateMetadataIds();
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
  }
}
