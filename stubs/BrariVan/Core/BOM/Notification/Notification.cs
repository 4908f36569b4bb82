// Stand-in for the product's business objects (BrariVan.Core.BOM.Notification).

namespace BrariVan.Core.BOM.Notification
{
    public enum RecipientType
    {
    }

    public class Message
    {
    }
}
