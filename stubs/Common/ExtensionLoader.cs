// Stand-in for the way Vault Explorer and the Job Processor find their extensions (linked into both host stand-ins):
// the assemblies of an extensions folder that are built against the extensibility API, and the public classes in
// them that implement an extension interface. Not part of the product.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace StandIns.Vault.Hosts
{
	public static class ExtensionLoader
	{
		/// <summary>
		/// The extensions folder: the setting VAULT_STANDIN_EXTENSIONS, else the output folder of the built Publisher4VLT
		/// project of the repository that the host was built in (same configuration).
		/// </summary>
		public static string Folder
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable("VAULT_STANDIN_EXTENSIONS");
				if (!string.IsNullOrWhiteSpace(folder))
				{
					return Path.GetFullPath(folder);
				}
				DirectoryInfo hostFolder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
				string configuration = hostFolder.Parent?.Name ?? "Debug";
				for (DirectoryInfo dir = hostFolder; dir != null; dir = dir.Parent)
				{
					if (File.Exists(Path.Combine(dir.FullName, "Publisher4VLT", "Publisher4VLT.csproj")))
					{
						return Path.Combine(dir.FullName, "Publisher4VLT", "bin", configuration, hostFolder.Name);
					}
				}
				return hostFolder.FullName;
			}
		}

		/// <summary>Creates one instance of each public class in the folder's assemblies that implements T.</summary>
		public static List<T> Load<T>(string folder)
		{
			if (!Directory.Exists(folder))
			{
				throw new DirectoryNotFoundException("No extensions folder " + folder + " (set VAULT_STANDIN_EXTENSIONS or build Publisher4VLT)");
			}
			// The extensions' own references are taken from their folder.
			AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
			{
				string path = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
				return File.Exists(path) ? Assembly.LoadFrom(path) : null;
			};
			string api = typeof(T).Assembly.GetName().Name;
			List<T> extensions = new List<T>();
			foreach (string path in Directory.GetFiles(folder, "*.dll").OrderBy(p => p, StringComparer.OrdinalIgnoreCase))
			{
				if (!BuiltAgainst(path, api))
				{
					continue;
				}
				foreach (Type type in Assembly.LoadFrom(path).GetExportedTypes())
				{
					if (type.IsClass && !type.IsAbstract && typeof(T).IsAssignableFrom(type))
					{
						extensions.Add((T)Activator.CreateInstance(type));
					}
				}
			}
			return extensions;
		}

		/// <summary>Whether an assembly of the folder references the extensibility API (the API itself is the host's).</summary>
		private static bool BuiltAgainst(string path, string api)
		{
			try
			{
				Assembly assembly = Assembly.ReflectionOnlyLoadFrom(path);
				return assembly.GetName().Name != api && assembly.GetReferencedAssemblies().Any(r => r.Name == api);
			}
			catch (BadImageFormatException)
			{
				return false;
			}
			catch (FileLoadException)
			{
				return false;
			}
		}
	}
}
