// Stand-in for the product's business objects (BrariVan.Core.BOM.Administration).

namespace BrariVan.Core.BOM.Administration
{
    public class Priority
    {
    }

    public class PriorityInfo
    {
    }

    public class PriorityInfoCollection
    {
    }

    public class UserInfo
    {
    }

    public class DepartmentInfoCollection
    {
    }

    public class DepartmentNumberInfoCollection
    {
    }

    public class LocationInfoCollection
    {
    }

    public class User
    {
    }

    public class Requestor
    {
    }

    public class Policy
    {
    }

    public class UserLookup1InfoCollection
    {
    }

    public class UserLookup2InfoCollection
    {
    }

    public class UserLookup3InfoCollection
    {
    }

    public class UserLookup4InfoCollection
    {
    }

    public class UserLookup5InfoCollection
    {
    }

    public class UserLookup6InfoCollection
    {
    }

    public class UserLookup7InfoCollection
    {
    }

    public class UserLookup8InfoCollection
    {
    }
}
