// Stand-in for the AutoCAD .NET API, Autodesk.AutoCAD.Runtime: only the members that 003 uses. Not part of the product.
using System;

namespace Autodesk.AutoCAD.Runtime
{
	/// <summary>
	/// Options of a command; only Session is used.
	/// </summary>
	[Flags]
	public enum CommandFlags
	{
		Modal = 0,
		Session = 1,
	}

	/// <summary>
	/// Marks a method as the command named GlobalName; the stand-in's command line finds it in the loaded assemblies.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public sealed class CommandMethodAttribute : Attribute
	{
		public CommandMethodAttribute(string globalName) : this(globalName, CommandFlags.Modal)
		{
		}

		public CommandMethodAttribute(string globalName, CommandFlags flags)
		{
			GlobalName = globalName;
			Flags = flags;
		}

		public string GlobalName { get; }
		public CommandFlags Flags { get; }
	}

	/// <summary>
	/// A loaded assembly's start and end: Initialize runs at NETLOAD, Terminate when the session ends.
	/// </summary>
	public interface IExtensionApplication
	{
		void Initialize();
		void Terminate();
	}
}
