/*
 * Holds an organization's id, name, address, URL, administration flag and preferred language.
 */
namespace Ixsato.Licence.Database.Models
{
    public class Organization : IServiceModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Url { get; set; }
        public bool IsAdministration { get; set; }
        public Language PreferredLanguage { get; set; }
    }
}
