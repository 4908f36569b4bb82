// Stand-in for the product's reporting service (BrariVan.Business.Reporting): the report settings that a
// report takes from the work order grid, and the service that prepares a report's document.
using System;
using System.Collections.Generic;
using BrariVan.Core.Credential;

namespace BrariVan.Business.Reporting
{
    /// <summary>A field of the report's data (by its column name).</summary>
    public class ReportField
    {
        public ReportField(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; private set; }

        public override string ToString()
        {
            return FieldName;
        }
    }

    public class ReportFilterFieldList : List<ReportField>
    {
    }

    public class ReportSortFieldList : List<ReportField>
    {
    }

    /// <summary>A report as the client configured it: its document is prepared once, then refreshed.</summary>
    public interface IReportConfig
    {
        bool IsInitialized { get; }

        ReportField GroupedBy { get; set; }

        void RefreshReport();

        void UpdateFilteredBy(ReportFilterFieldList fields);

        void UpdateSortedBy(ReportSortFieldList fields);
    }

    /// <summary>The reporting service that <see cref="ReportingFactory.GetInstance"/> hands out.</summary>
    public class Reporting : IDisposable
    {
        internal Reporting(Credentials credentials)
        {
            Credentials = credentials;
        }

        public Credentials Credentials { get; private set; }

        public void Dispose()
        {
        }

        /// <summary>Prepares the report's document for the sign-in that the token names: the report reads its data now.</summary>
        public void InitializeReportDocument(IReportConfig report, string token)
        {
            if (report == null)
            {
                throw new ArgumentNullException("report");
            }
            report.RefreshReport();
        }
    }

    /// <summary>Hands out reporting service instances for a signed-in user.</summary>
    public static class ReportingFactory
    {
        public static Reporting GetInstance(Credentials credentials)
        {
            ServerSeed.Ensure(credentials);
            return new Reporting(credentials);
        }
    }
}
