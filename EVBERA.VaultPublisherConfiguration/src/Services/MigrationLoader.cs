/*
 * Discovers migrations by reflection: each concrete type in this assembly that implements
 * IMigration and sits exactly in the Migration namespace is instantiated and returned.
 */
using EVBERA.VaultPublisherConfiguration.CentralConfig.Migration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace EVBERA.VaultPublisherConfiguration.Services
{
	public class MigrationLoader
	{
		public List<IMigration> LoadMigrations()
		{
			// Activator.CreateInstance needs a parameterless constructor and throws otherwise;
			// sub-namespaces do not match because the namespace is compared exactly.
			return Assembly.GetExecutingAssembly().GetTypes()
					.Where(m => typeof(IMigration).IsAssignableFrom(m)
						&& !m.IsInterface && !m.IsAbstract
						&& m.Namespace == "EVBERA.VaultPublisherConfiguration.CentralConfig.Migration")
					.Select(t => Activator.CreateInstance(t) as IMigration)
					.Where(instance => instance != null).ToList();
		}
	}
}
