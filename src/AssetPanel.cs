using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Inventory;
using Component=System.ComponentModel.Component;
using ValueUtility = BrariVan.Utility.Common.ValueUtility;
using Logging = BrariVan.Utility.Common.Logging.Log;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk.Properties;
using BrariVan.Application.Framework.AOM;
using static BrariVan.Application.Framework.AOM.TDE;
using BrariVan.Application.Framework.AOM.Integration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
  /// <summary>
  /// Represents a panel associated with a <see cref="WorkOrder">work order work order's</see> <see cref="WorkOrderAssetInfo">Asset</see>.
  /// </summary>
  [DesignerCategory("Code")]
  internal class AssetPanel : WorkOrderInfoPanel
  {
    /// <summary>
    /// The asset id is placed straight into the grid filter, so the work order history shows rows
    /// whose WS_NUM equals this asset's id.
    /// </summary>
    private const string TasksFilterFormat      = "WS_NUM={0}";
    private const string AssetRepositoryName    = "AssetRepository";
    private const string AssetDefaultImageName  = "asset.jpg";
    private const string AssetIdPropertyName = "AssetId";
    private const string GridViewKeyValue = "AssetWOInfo";

    private const int AssetInformationHeaderMetadataId = 7370;
    private const int NoDataToDisplayLabelMetadataId   = 7371;
    private const int WorkOrderHistoryHeaderMetadataId = 7372;

    public AssetPanel()
    {
      // required for VS Designer only
    }

    /// <summary>
    /// Construs an AssetPanel for the <see cref="BrariVanForm"/>
    /// </summary>
    /// <param name="parentBrariVanForm"></param>
    public AssetPanel(BrariVanForm parentBrariVanForm)
      : base(parentBrariVanForm)
    {
      // Each header and the empty-data label get their text from metadata entries, looked up by
      // these ids.
      SetMetadataId( infoHeader,   AssetInformationHeaderMetadataId );
      SetMetadataId( noDataToDisplayLabel,   NoDataToDisplayLabelMetadataId );
      SetMetadataId( gridHeader,   WorkOrderHistoryHeaderMetadataId );

      // The link is wired once here, because the designer constructor is used only by Visual
      // Studio and never sets up the link.
      link1.LinkClicked += OnAssetLinkClicked;
    }

    /// <summary>
    /// Databinds the <see cref="WorkOrder"/> to this <see cref="AssetPanel"/>
    /// </summary>
    protected override void BindPanelToData()
    {
      // The base binding runs before UpdatePanel so that the work order is set when the asset is
      // read from it.
      base.BindPanelToData();
      UpdatePanel();
      // The subscription is made after the first fill, so the panel is refreshed only on later
      // changes, and Dispose detaches it again.
      _workOrder.PropertyChanged += _workOrder_PropertyChanged;
    }

    /// <summary>
    /// Occurs, when a user clicks at an assetlink. The asset lookup is opened then.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnAssetLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Only a left click opens the asset record; other buttons do nothing.
      if (e.Button == MouseButtons.Left)
      {
        // The command may be of another type or absent, and in that case the click is ignored.
        var cmd = TDE.Integration.OpenLookupAssetCommand as OpenLookupTableEntityCommand;
        if (cmd != null)
        {
          // Set data
          cmd.InfoObject = GetAssetInfo();

          // Execute
          cmd.Execute(this);
        }
      }
    }

    /// <summary>
    /// Eventhandler for <see cref="WorkOrder"/>.
    /// </summary>
    private void _workOrder_PropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
    {
      // Only a change of the asset id reloads the asset; other work order edits leave the panel as
      // it is.
      if (e.PropertyName == AssetIdPropertyName)
      {
        UpdatePanel();
      }
    }

    /// <summary>
    /// <see cref="AssetPanel"/> returns <see cref="AssetRepositoryName"/>
    /// </summary>
    protected override string ImageRepositoryName
    {
      get { return AssetRepositoryName; }
    }

    /// <summary>
    /// Returns the Asset <see cref="Properties.Resources.DefaultAssetImage">default image.</see>
    /// </summary>
    protected override Image DefaultImage
    {
      get { return Resources.DefaultAssetImage; }
    }

    protected override string GetGridViewKey()
    {
      return GridViewKeyValue;
    }

    /// <summary>
    /// Returns the filter for the underlying <see cref="DevExpress.XtraGrid.Views.Grid.GridView"/>.
    /// <para>In this case, all <see cref="WorkOrder"/>s of the selected Asset are returned.</para>
    /// </summary>
    /// <param name="dataObject">The current asset <see cref="WorkOrderAssetInfo">object</see>.</param>
    /// <returns></returns>
    protected override string GetGridViewFilter( object dataObject )
    {
      string result = null;
      // Try to cast WorkOrderAssetInfo object
      WorkOrderAssetInfo info = dataObject as WorkOrderAssetInfo;

      // Set filter on binding context
      if (info != null)
        result = string.Format( TasksFilterFormat, info.Id );

      return result;
    }

    protected override int GetImageId( object dataObject )
    {
      // When no asset is present, -1 is passed on as the image id.
      int result = -1;
      // Try to cast WorkOrderAssetInfo object
      WorkOrderAssetInfo info = dataObject as WorkOrderAssetInfo;

      if (info != null)
        result = info.Id;

      return result;
    }

    protected override string GetImagePath( object dataObject )
    {
      string result = null;
      // Try to cast WorkOrderAssetInfo object
      WorkOrderAssetInfo info = dataObject as WorkOrderAssetInfo;

      if (info != null)
        result = info.Graphic;

      return result;
    }

    /// <summary>
    /// <para>Builds hyperlinks if asset <see cref="WorkOrderAssetInfo.CanBeShown">can be shown in UI</see></para>
    /// </summary>
    /// <param name="dataObject">The current asset <see cref="WorkOrderAssetInfo">object</see>.</param>
    protected override void BuildLinks( object dataObject )
    {
      base.BuildLinks( dataObject );


      // Try to cast WorkOrderAssetInfo object
      WorkOrderAssetInfo info = dataObject as WorkOrderAssetInfo;

      if (info != null)
      {
        // With asset data present, the empty-data label is hidden; the else branch shows it again
        // when there is no asset.
        noDataToDisplayLabel.Visible = false;
        // The first link is clickable only when the lookup command exists and allows the current
        // user, and otherwise it stays plain text.
        bool isAuthorized = false;

        var cmd = TDE.Integration.OpenLookupAssetCommand as OpenLookupTableEntityCommand;
        if (cmd != null)
        {
          isAuthorized = cmd.IsAuthorized;
        }
        // Set up the link1 control
        if (ValueUtility.IsNotEmptyOrNullString(info.Name))
        {
          // A named asset shows its name on the first link and its identifier on the second, while
          // an unnamed one shows the identifier on the first link.
          AppendText(link1, info.Name, isAuthorized, null);
          AppendText(link2, info.Identifier);
        }
        else
          AppendText(link1, info.Identifier, isAuthorized, null);

        AppendText(link3, info.LocalizedAssetTypeName);

        // Set up the link4 control
        if (info.Location != null)
          AppendText(link4, info.Location.Name);

        // Set up the link5 control
        if (info.Department != null)
          AppendText(link5, info.Department.Name);

        // The department number is added after a separator, even when no department name came
        // before it.
        if (info.DepartmentNumber != null)
        {
          AppendSeparator(link5);
          AppendText(link5, info.DepartmentNumber.Number);
        }

        // Set up the link6 control
        AppendText(link6, info.Manufacturer);

        // The model is added only when it is non-empty, so no separator trails after the
        // manufacturer alone.
        if (ValueUtility.IsNotEmptyOrNullString(info.Model))
        {
          AppendSeparator(link6);
          AppendText(link6, info.Model);
        }

        AppendText(link7, info.Custom1);
        AppendText(link8, info.Custom2);
      }
      else
        noDataToDisplayLabel.Visible = true;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        //clean up event subscriptions
        _workOrder.PropertyChanged -= _workOrder_PropertyChanged;
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Gets the <see cref="WorkOrderAssetInfo"/> for the <see cref="WorkOrder.AssetId"/>
    /// </summary>
    /// <returns></returns>
    private WorkOrderAssetInfo GetWorkOrderAssetInfo()
    {
      WorkOrderAssetInfo info = null;
      // With no asset id, no session is opened and null is returned, and the panel then shows its
      // empty state.
      if (_workOrder.AssetId.HasValue)
      {
        DBSession dbs = DBSession.OpenNew(TDE.Credentials);
        try
        {
          using (dbs = dbs.Connect())
          {
            info = HelpDeskAddIn.Instance.HelpDeskModule.Service.GetWorkOrderAssetInfo(dbs, _workOrder.AssetId.Value);
          }
        }
        catch (System.Exception ex)
        {
          // Any failure is logged and swallowed, so the panel falls back to the empty state and
          // does not throw.
          Logging.Error( ex, "Asset Tab: Cannot retrieve asset info (AssetId={0})", _workOrder.AssetId.Value );
        }
        finally
        {
          // The session is closed here even though the using block has already disposed it, so
          // that it is also closed when Connect throws.
          dbs.Close();
        }
      }
      return info;
    }

    /// <summary>
    /// Gets the <see cref="AssetInfo"/> for the <see cref="WorkOrder.AssetId"/>
    /// </summary>
    /// <returns></returns>
    private AssetInfo GetAssetInfo()
    {
      AssetInfo info = null;
      if (_workOrder.AssetId.HasValue)
      {
        DBSession dbs = DBSession.OpenNew(TDE.Credentials);
        try
        {
          using (dbs = dbs.Connect())
          {
            // This lookup has no catch, so errors from the inventory service reach the link click
            // handler.
            info = HelpDeskAddIn.Instance.HelpDeskModule.InventoryService.GetAssetInfo(dbs, _workOrder.AssetId.Value);
          }
        }
        finally
        {
          dbs.Close();
        }
      }
      return info;
    }

    private void UpdatePanel()
    {
      WorkOrderAssetInfo info = GetWorkOrderAssetInfo();
      UpdatePanel(info);
    }
  }
}
