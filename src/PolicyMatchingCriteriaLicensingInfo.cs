using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    /// <summary>
    /// PolicyMatchingCriteriaLicensingInfo.
    /// </summary>
    public class PolicyMatchingCriteriaLicensingInfo
    {
        /// <summary>
        /// One license item name for each policy matching criterion: requestor, department,
        /// location, priority, type, sub type and category.
        /// </summary>
        private LicenseItemName _requestorLicenseName;
        private LicenseItemName _departmentLicenseName;
        private LicenseItemName _locationLicenseName;
        private LicenseItemName _priorityLicenseName;
        private LicenseItemName _typeLicenseName;
        private LicenseItemName _subTypeLicenseName;
        private LicenseItemName _categoryLicenseName;

        /// <summary>
        /// Gets or sets the requestor license name.
        /// </summary>
        /// <value>The requestor license name.</value>
        public LicenseItemName RequestorLicenseName
        {
            get { return _requestorLicenseName; }
            set { _requestorLicenseName = value; }
        }

        /// <summary>
        /// Gets or sets the department license name.
        /// </summary>
        /// <value>The department license name.</value>
        public LicenseItemName DepartmentLicenseName
        {
            get { return _departmentLicenseName; }
            set { _departmentLicenseName = value; }
        }

        /// <summary>
        /// Gets or sets the location license name.
        /// </summary>
        /// <value>The location license name.</value>
        public LicenseItemName LocationLicenseName
        {
            get { return _locationLicenseName; }
            set { _locationLicenseName = value; }
        }

        /// <summary>
        /// Gets or sets the priority license name.
        /// </summary>
        /// <value>The priority license name.</value>
        public LicenseItemName PriorityLicenseName
        {
            get { return _priorityLicenseName; }
            set { _priorityLicenseName = value; }
        }

        /// <summary>
        /// Gets or sets the type license name.
        /// </summary>
        /// <value>The type license name.</value>
        public LicenseItemName TypeLicenseName
        {
            get { return _typeLicenseName; }
            set { _typeLicenseName = value; }
        }

        /// <summary>
        /// Gets or sets the sub type license name.
        /// </summary>
        /// <value>The sub type license name.</value>
        public LicenseItemName SubTypeLicenseName
        {
            get { return _subTypeLicenseName; }
            set { _subTypeLicenseName = value; }
        }

        /// <summary>
        /// Gets or sets the category license name.
        /// </summary>
        /// <value>The category license name.</value>
        public LicenseItemName CategoryLicenseName
        {
            get { return _categoryLicenseName; }
            set { _categoryLicenseName = value; }
        }
    }
}
