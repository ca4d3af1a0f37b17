/*
 * Two-value serialization choice, implicitly numbered: Binary 0, Document 1.
 */
namespace VV.SiteMapCtrl
{
    public enum SerializedFormat { Binary, Document };
}
