namespace Ixsato.Licence.Common.Exceptions
{
    /// <summary>
    /// Marker shared by the licensing exceptions, so callers can catch them through one type.
    /// </summary>
    public interface IException
    {
    }
}
