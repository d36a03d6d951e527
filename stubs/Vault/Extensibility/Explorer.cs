// Stand-in for the Autodesk Vault SDK (Autodesk.Connectivity.Explorer.Extensibility): what a Vault Explorer extension
// implements and hands to its host (commands, detail tabs), in the plainest form. The host (a stand-in too) raises
// the commands with CommandItem.Run and the tab events with DetailPaneTab.NotifySelectionChanged. Not part of the product.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;

namespace Autodesk.Connectivity.Explorer.Extensibility
{
	/// <summary>The host application; Connection is null while nobody is signed in.</summary>
	public interface IApplication
	{
		Connection Connection { get; }
	}

	/// <summary>The kind of a selected entity; EntityClassId is the vault class id ("FILE", "FLDR", "ITEM", "CO").</summary>
	public class SelectionTypeId
	{
		public SelectionTypeId(string entityClassId)
		{
			EntityClassId = entityClassId;
		}

		public static SelectionTypeId File { get; } = new SelectionTypeId("FILE");
		public static SelectionTypeId Item { get; } = new SelectionTypeId("ITEM");

		public string EntityClassId { get; }
	}

	/// <summary>A selected entity: Id is the master id of a file, the id of an item version, folder or change order.</summary>
	public interface ISelection
	{
		long Id { get; }
		string Label { get; }
		SelectionTypeId TypeId { get; }
	}

	public interface ICommandContext
	{
		IApplication Application { get; }
		IEnumerable<ISelection> CurrentSelectionSet { get; }
	}

	public class CommandItemEventArgs : EventArgs
	{
		public CommandItemEventArgs(ICommandContext context)
		{
			Context = context;
		}

		public ICommandContext Context { get; }
	}

	public class CommandItem
	{
		public CommandItem(string id, string label)
		{
			Id = id;
			Label = label;
		}

		public string Id { get; }
		public string Label { get; set; }
		public string Description { get; set; }

		/// <summary>The kinds of selection the command is offered for.</summary>
		public SelectionTypeId[] NavigationTypes { get; set; }

		public bool MultiSelectEnabled { get; set; }

		public event EventHandler<CommandItemEventArgs> Execute;

		/// <summary>For the host: runs the command on a selection, as a click does.</summary>
		public void Run(ICommandContext context)
		{
			Execute?.Invoke(this, new CommandItemEventArgs(context));
		}
	}

	public enum CommandSiteLocation { FileContextMenu, FolderContextMenu, ItemContextMenu, ChangeOrderContextMenu, ActionsMenu, ToolsMenu }

	/// <summary>A place in the host's menus that holds commands.</summary>
	public class CommandSite
	{
		public CommandSite(string id, string label)
		{
			Id = id;
			Label = label;
		}

		public string Id { get; }
		public string Label { get; }
		public CommandSiteLocation Location { get; set; }
		public List<CommandItem> Commands { get; } = new List<CommandItem>();

		public void AddCommand(CommandItem command)
		{
			Commands.Add(command);
		}
	}

	/// <summary>What a detail tab is told when the selection changes: the selected entity, the host, and the tab's control.</summary>
	public class SelectionContext
	{
		public SelectionContext(IApplication application, ISelection selectedObject, UserControl userControl)
		{
			Application = application;
			SelectedObject = selectedObject;
			UserControl = userControl;
		}

		public IApplication Application { get; }
		public ISelection SelectedObject { get; }
		public UserControl UserControl { get; }
	}

	public class SelectionChangedEventArgs : EventArgs
	{
		public SelectionChangedEventArgs(SelectionContext context)
		{
			Context = context;
		}

		public SelectionContext Context { get; }
	}

	/// <summary>A tab of the host's detail pane, shown for one kind of selection, holding a control of ControlType.</summary>
	public class DetailPaneTab
	{
		public DetailPaneTab(string id, string label, SelectionTypeId selectionType, Type controlType)
		{
			Id = id;
			Label = label;
			SelectionType = selectionType;
			ControlType = controlType;
		}

		public string Id { get; }
		public string Label { get; }
		public SelectionTypeId SelectionType { get; }
		public Type ControlType { get; }

		public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

		/// <summary>For the host: tells the tab that another entity was selected.</summary>
		public void NotifySelectionChanged(SelectionContext context)
		{
			SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(context));
		}
	}

	/// <summary>Handles an entity class of the extension's own (none here; the list an extension gives may be null).</summary>
	public class CustomEntityHandler
	{
	}

	/// <summary>A Vault Explorer extension: the host calls it at start, sign-in, sign-out and end, and shows its commands and tabs.</summary>
	public interface IExplorerExtension
	{
		void OnStartup(IApplication application);
		void OnShutdown(IApplication application);
		void OnLogOn(IApplication application);
		void OnLogOff(IApplication application);
		IEnumerable<CommandSite> CommandSites();
		IEnumerable<DetailPaneTab> DetailTabs();
		IEnumerable<string> HiddenCommands();
		IEnumerable<CustomEntityHandler> CustomEntityHandlers();
	}
}
