namespace Ixsato.Licence.Database.Models
{
    /// <summary>
    /// A licence as the licence service returns it (LicencesClient). Its fields are not read here.
    /// </summary>
    public class Licence : IServiceModel
    {
    }

    /// <summary>
    /// An order as the licence service returns it (OrdersClient). Its fields are not read here.
    /// </summary>
    public class Order : IServiceModel
    {
    }

    /// <summary>
    /// An application of a package. Its fields are not read here.
    /// </summary>
    public class Application : IServiceModel
    {
    }

    /// <summary>
    /// Language of a user or organisation.
    /// </summary>
    public enum Language
    {
    }
}
