/*
 * Configuration panel that lists work order schedules from the vWorkOrderSchedules view in a grid.
 * The constructor hands the base panel its title, entity name, the new and open commands from the
 * help desk module, a delete command built from HelpDeskFactory and two method names, the key
 * field, icons and a help id. GetDescriptor gives the panel factory the same name, title id and
 * small icon. After the base binding, a display-text handler shows localized frequency names,
 * schedule times as short local times and start dates as short dates.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    using System;
    using System.ComponentModel;
    using System.Drawing;

    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Application.TechnicianClient.AddIn.Administration;
    using BrariVan.Business.HelpDesk;
    using BrariVan.Core.BOM;
    using BrariVan.Core.BOM.HelpDesk;
    using BrariVan.Framework.ErrorHandling;
    using BrariVan.Utility.Threading;

    [DesignerCategory( "Code" )]
    public class WorkOrderSchedulesPanel : BaseDataConfigurationPanel
    {
        /// <summary>
        /// Localizer key for the panel title, also passed to GetDescriptor.
        /// </summary>
        private const int WorkOrderSchedulesPanelTitleMetadataId = 8406;
        private const int WorkOrderSchedulesPanelHelpContextId = 1210;

        private const int WorkOrderScheduleMetadataId = 8404;
        /// <summary>
        /// Localizer keys for the four Frequency values mapped in OnCustomColumnDisplayText.
        /// </summary>
        private const int HourlyFrequencyMetadataId = 8465;
        private const int DailyFrequencyMetadataId = 8466;
        private const int MonthlyFrequencyMetadataId = 8467;
        private const int WeeklyFrequencyMetadataId = 9102;

        /// <summary>
        /// These names are passed as strings with the HelpDeskFactory type to
        /// DeleteBaseDataCommand; the compiler does not check them against that type.
        /// </summary>
        private const string WorkOrderScheduleGetMethodName = "GetWorkOrderSchedule";
        private const string WorkOrderScheduleDeleteMethodName = "DeleteWorkOrderSchedule";
        private const string WorkOrderSchedulesTableName = "vWorkOrderSchedules";
        /// <summary>
        /// Key column of the view; HideKeyFields is false, so it is not hidden in the grid.
        /// </summary>
        private const string WorkOrderScheduleId = "ID";
        private const string WorkOrderSchedulesViewKey = "BaseDataGrid.WorkOrderSchedules";

        public WorkOrderSchedulesPanel()
            : base( "WorkOrderSchedulesPanel",
                    HelpDeskAddIn.Instance.Localizer[ WorkOrderSchedulesPanelTitleMetadataId ],
                    HelpDeskAddIn.Instance.Localizer[ WorkOrderScheduleMetadataId ],
                    new ViewDefinition() { TableName = WorkOrderSchedulesTableName, HideKeyFields = false },
                    (CreateEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "NewWorkOrderSchedule" ],
                    (OpenLookupTableEntityCommand)HelpDeskAddIn.Instance.HelpDeskModule.Commands[ "OpenWorkOrderSchedule" ],
                    new DeleteBaseDataCommand( HelpDeskAddIn.Instance.HelpDeskModule, typeof( HelpDeskFactory ), WorkOrderScheduleGetMethodName, WorkOrderScheduleDeleteMethodName ),
                    WorkOrderScheduleId,
                    Properties.Resources.WorkOrderSchedule_48x48,
                    Icon.FromHandle( Properties.Resources.WorkOrderSchedule_16x16.GetHicon() ),
                    WorkOrderSchedulesPanelHelpContextId )
        {
            // Set after the base constructor has run.
            this.ViewKey = WorkOrderSchedulesViewKey;
        }

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            // Uses the same panel name and title id as the constructor.
            return new ConfigurationPanelDescriptor( HelpDeskConfigurationPanelFactory.Instance,
                                                     "WorkOrderSchedulesPanel",
                                                     WorkOrderSchedulesPanelTitleMetadataId,
                                                     Icon.FromHandle( Properties.Resources.WorkOrderSchedule_16x16.GetHicon() ) );
        }

        protected override void BindPanelToData()
        {
            // Handler is attached after the base binding; the cast requires the grid's active view
            // to be a ColumnView.
            base.BindPanelToData();

            ( (ColumnView)this.baseDataGrid.ActiveView ).CustomColumnDisplayText += this.OnCustomColumnDisplayText;
        }

        private void OnCustomColumnDisplayText( object sender, CustomColumnDisplayTextEventArgs e )
        {
            // Field names are compared ignoring case, so "frequency" also matches.
            if ( string.Compare( e.Column.FieldName, "Frequency", true ) == 0 )
            {
                // A null or non-string value, or an unknown text such as "Yearly", matches no case
                // and keeps the grid's default text.
                var value = e.Value as string;

                switch ( value )
                {
                    case "Hourly":
                        e.DisplayText = HelpDeskAddIn.Instance.Localizer[ HourlyFrequencyMetadataId ];
                        break;
                    case "Daily":
                        e.DisplayText = HelpDeskAddIn.Instance.Localizer[ DailyFrequencyMetadataId ];
                        break;
                    case "Monthly":
                        e.DisplayText = HelpDeskAddIn.Instance.Localizer[ MonthlyFrequencyMetadataId ];
                        break;
                    case "Weekly":
                        e.DisplayText = HelpDeskAddIn.Instance.Localizer[ WeeklyFrequencyMetadataId ];
                        break;
                }
            }
            else if ( string.Compare( e.Column.FieldName, "StartTime", true ) == 0 || string.Compare( e.Column.FieldName, "EndTime", true ) == 0 )
            {
                // Times are held as strings; merging one onto today's date gives a DateTime that
                // ToShortTimeString formats with the current culture. Null or empty strings keep
                // the default text.
                var time = e.Value as string;

                if ( !string.IsNullOrEmpty( time ) )
                {
                    DateTime dateTime = WorkOrderSchedule.MergeDateAndTime( DateTime.Today, time );
                    e.DisplayText = dateTime.ToShortTimeString();
                }
            }
            else if ( string.Compare( e.Column.FieldName, "StartDate", true ) == 0 )
            {
                // Values that are not DateTime, such as a database null, keep the grid's default
                // display text.
                if ( e.Value is DateTime )
                {
                    // The start date is shown as stored, without conversion, so the calendar day
                    // does not shift with the local time zone.
                    e.DisplayText = ( (DateTime)e.Value ).ToShortDateString();
                }
            }
        }
    }
}
