// Stand-in for the Administration add-in's helpers for department and location lookups
// (BrariVan.Application.TechnicianClient.AddIn.Administration): they fill a panel's lookups from the base
// data lists and let the user add or open a department or location from them.
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// A panel with department, department number and location lookups.
    /// </summary>
    public interface ILocationAndDepartmentLookUpHandler
    {
        BrariVanLabeledLookUpEdit DepartmentLookUpEdit { get; }

        DepartmentInfoCollection DepartmentInfoCollection { get; set; }

        BrariVanLabeledLookUpEdit DepartmentNumberLookUpEdit { get; }

        DepartmentNumberInfoCollection DepartmentNumberInfoCollection { get; set; }

        BrariVanLabeledLookUpEdit LocationLookUpEdit { get; }

        LocationInfoCollection LocationInfoCollection { get; set; }
    }

    public static class AdministrationHelperMethods
    {
        /// <summary>
        /// Fills the department lookup with the departments.
        /// </summary>
        public static void BindDepartmentInfos(ILocationAndDepartmentLookUpHandler handler)
        {
            handler.DepartmentInfoCollection = AdministrationAddIn.Instance.DataCache.DepartmentInfos;
            if (handler.DepartmentLookUpEdit != null)
            {
                handler.DepartmentLookUpEdit.DataSource = handler.DepartmentInfoCollection;
            }
        }

        /// <summary>
        /// Fills the department number lookup with the department numbers.
        /// </summary>
        public static void BindDepartmentNumberInfos(ILocationAndDepartmentLookUpHandler handler)
        {
            if (handler.DepartmentNumberLookUpEdit == null)
            {
                return;
            }
            handler.DepartmentNumberInfoCollection = BrariVan.Business.Records.InfoCollection<DepartmentNumberInfoCollection, DepartmentNumberInfo>(
                BrariVan.Business.Records.All<object>(null, BrariVan.Business.Administration.AdministrationKinds.DepartmentNumber));
            handler.DepartmentNumberLookUpEdit.DataSource = handler.DepartmentNumberInfoCollection;
        }

        /// <summary>
        /// Fills the location lookup with the locations.
        /// </summary>
        public static void BindLocationInfos(ILocationAndDepartmentLookUpHandler handler)
        {
            handler.LocationInfoCollection = AdministrationAddIn.Instance.DataCache.LocationInfos;
            if (handler.LocationLookUpEdit != null)
            {
                handler.LocationLookUpEdit.DataSource = handler.LocationInfoCollection;
            }
        }

        /// <summary>
        /// Lets the department and location lookups add and open entries through the Administration
        /// module's commands.
        /// </summary>
        public static void SetUpDepartmentLocationComboBoxsForAddOnTheFly(ILocationAndDepartmentLookUpHandler handler)
        {
            CommandCollection commands = AdministrationAddIn.Instance.AdministrationModule.Commands;
            if (handler.DepartmentLookUpEdit != null)
            {
                handler.DepartmentLookUpEdit.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyDepartment;
                handler.DepartmentLookUpEdit.CreateEntityCommand = (CreateEntityCommand)commands["NewDepartment"];
                handler.DepartmentLookUpEdit.EditEntityCommand = (OpenLookupTableEntityCommand)commands["OpenDepartment"];
            }
            if (handler.LocationLookUpEdit != null)
            {
                handler.LocationLookUpEdit.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyLocation;
                handler.LocationLookUpEdit.CreateEntityCommand = (CreateEntityCommand)commands["NewLocation"];
                handler.LocationLookUpEdit.EditEntityCommand = (OpenLookupTableEntityCommand)commands["OpenLocation"];
            }
        }
    }
}
