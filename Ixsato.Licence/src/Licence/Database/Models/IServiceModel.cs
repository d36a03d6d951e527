namespace Ixsato.Licence.Database.Models
{
    /// <summary>
    /// Marker for the models that the licence service sends and receives.
    /// </summary>
    public interface IServiceModel
    {
    }
}
