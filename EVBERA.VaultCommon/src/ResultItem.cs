namespace EVBERA.VaultCommon
{
    /// <summary>
    /// One result of a check (such as a static restriction) on a named object.
    /// </summary>
    public class ResultItem
    {
        public ResultItem(string entityName, string message, Enums.Result result)
        {
            EntityName = entityName;
            Message = message;
            Result = result;
        }

        public string EntityName { get; set; }

        public string Message { get; set; }

        public Enums.Result Result { get; set; }

        public override string ToString()
        {
            return string.Format("{0}: {1}", EntityName, Message);
        }
    }
}

namespace EVBERA.VaultCommon.Enums
{
    /// <summary>
    /// The level of a result; a higher value is more severe.
    /// </summary>
    public enum Result
    {
        Success = 0,
        Info = 2,
        Warning = 4,
        Error = 8,
    }
}
