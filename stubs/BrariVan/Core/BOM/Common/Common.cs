// Stand-in for the product's business objects (BrariVan.Core.BOM.Common).

namespace BrariVan.Core.BOM.Common
{
    public enum BaseAttachmentType
    {
    }
}
