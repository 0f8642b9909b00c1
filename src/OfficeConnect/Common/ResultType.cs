/*
 * Result states an operation can report: completed, canceled, failed, unknown.
 */
namespace OfficeConnect.Common
{
    public enum ResultType
    {
        Completed,
        Canceled,
        Error,
        Unknown
    }
}
