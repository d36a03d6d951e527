namespace Ixsato.Licence.Shared.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// ToString that gives null for a null value.
        /// </summary>
        public static string ToStrNV(this object value)
        {
            return value?.ToString();
        }
    }
}
