// Stand-in for the Autodesk Vault SDK (Autodesk.Connectivity.WebServicesTools): the web services of a signed-in
// user, as the project's files reach them through Connection.WebServiceManager. Not part of the product.
using Autodesk.Connectivity.WebServices;

namespace Autodesk.Connectivity.WebServicesTools
{
	public class WebServiceManager
	{
		/// <summary>
		/// Builds every service at once from a user id and name; the SDK's WebServiceManager is
		/// instead built from web service credentials that sign in to a server.
		/// </summary>
		internal WebServiceManager(long userId, string userName)
		{
			DocumentService = new DocumentService(userId, userName);
			DocumentServiceExtensions = new DocumentServiceExtensions(userId, userName);
			PropertyService = new PropertyService(userId, userName);
			ItemService = new ItemService(userId, userName);
			ChangeOrderService = new ChangeOrderService(userId, userName);
			NumberingService = new NumberingService(userId, userName);
			JobService = new JobService(userId, userName);
			AdminService = new AdminService(userId, userName);
			InformationService = new InformationService(userId, userName);
			KnowledgeVaultService = new KnowledgeVaultService(userId, userName);
			LifeCycleService = new LifeCycleService(userId, userName);
			RevisionService = new RevisionService(userId, userName);
			CategoryService = new CategoryService(userId, userName);
			SecurityService = new SecurityService(userId, userName);
			CustomEntityService = new CustomEntityService(userId, userName);
		}

		public DocumentService DocumentService { get; }
		public DocumentServiceExtensions DocumentServiceExtensions { get; }
		public PropertyService PropertyService { get; }
		public ItemService ItemService { get; }
		public ChangeOrderService ChangeOrderService { get; }
		public NumberingService NumberingService { get; }
		public JobService JobService { get; }
		public AdminService AdminService { get; }
		public InformationService InformationService { get; }
		public KnowledgeVaultService KnowledgeVaultService { get; }
		public LifeCycleService LifeCycleService { get; }
		public RevisionService RevisionService { get; }
		public CategoryService CategoryService { get; }
		public SecurityService SecurityService { get; }
		public CustomEntityService CustomEntityService { get; }
	}
}
