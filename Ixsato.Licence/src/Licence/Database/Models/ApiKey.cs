using Ixsato.Licence.Database.Models;

namespace Ixsato.Licence.Database.Models
{
    /// <summary>
    /// Represents an api key.
    /// </summary>
    public class ApiKey
    {
		private string _name;
		private string _key;
		private string _description;
		/// <summary>
		/// New keys start active and flagged as admin-created unless a caller changes these.
		/// </summary>
		private bool _isActive = true;
		private bool _adminCreated = true;

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		public string Name { get => _name; set => _name = value; }

		/// <summary>
		/// Gets or sets the key.
		/// </summary>
		public string Key { get => _key; set => _key = value; }

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		public string Description { get => _description; set => _description = value; }

		/// <summary>
		/// Gets or sets if it is active.
		/// </summary>
		public bool IsActive { get => _isActive; set => _isActive = value; }

		/// <summary>
		/// Gets or sets admin creation.
		/// </summary>
		public bool AdminCreated { get => _adminCreated; set => _adminCreated = value; }
	}
}
