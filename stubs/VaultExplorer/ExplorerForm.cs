// Stand-in for Vault Explorer (the host of Explorer extensions): its main window, with the vault's folders, files and
// items, the extensions' commands (menus and context menu) and their detail tabs for the selected entity. Not part of
// the product.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Connectivity.Explorer.Extensibility;
using ACW = Autodesk.Connectivity.WebServices;
using Connection = Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections.Connection;

namespace StandIns.VaultExplorer
{
	/// <summary>The host as the extensions see it.</summary>
	internal class ExplorerApplication : IApplication
	{
		public Connection Connection { get; set; }
	}

	internal class Selection : ISelection
	{
		public Selection(long id, string label, SelectionTypeId typeId)
		{
			Id = id;
			Label = label;
			TypeId = typeId;
		}

		public long Id { get; }
		public string Label { get; }
		public SelectionTypeId TypeId { get; }
	}

	internal class CommandContext : ICommandContext
	{
		public CommandContext(IApplication application, IEnumerable<ISelection> selection)
		{
			Application = application;
			CurrentSelectionSet = selection;
		}

		public IApplication Application { get; }
		public IEnumerable<ISelection> CurrentSelectionSet { get; }
	}

	internal class ExplorerForm : Form
	{
		private const string ItemsNode = "Items";

		private readonly ExplorerApplication application;
		private readonly Options options;
		private readonly List<CommandItem> commands = new List<CommandItem>();
		private readonly Dictionary<CommandItem, List<ToolStripMenuItem>> commandMenus = new Dictionary<CommandItem, List<ToolStripMenuItem>>();
		private readonly List<DetailPaneTab> tabs;
		private readonly Dictionary<DetailPaneTab, TabPage> tabPages = new Dictionary<DetailPaneTab, TabPage>();
		private readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
		private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
		private readonly TabControl detail = new TabControl { Dock = DockStyle.Fill };
		private readonly ContextMenuStrip listMenu = new ContextMenuStrip();
		private List<ISelection> selection = new List<ISelection>();
		private bool filling;

		public ExplorerForm(ExplorerApplication application, List<IExplorerExtension> extensions, Options options)
		{
			this.application = application;
			this.options = options;
			Text = "Vault Explorer (stand-in) - " + application.Connection.UserName + " - " + application.Connection.Vault;
			ClientSize = new Size(1100, 720);
			StartPosition = FormStartPosition.CenterScreen;

			MenuStrip menu = new MenuStrip();
			ToolStripMenuItem fileMenu = new ToolStripMenuItem("File");
			fileMenu.DropDownItems.Add("Add files...", null, (s, e) => AddFiles());
			fileMenu.DropDownItems.Add("Refresh", null, (s, e) => ShowFolder(tree.SelectedNode));
			fileMenu.DropDownItems.Add("Exit", null, (s, e) => Close());
			menu.Items.Add(fileMenu);
			HashSet<string> hidden = new HashSet<string>(extensions.SelectMany(x => x.HiddenCommands() ?? new string[0]));
			// Each command site becomes its own top-level menu, labelled with its label and
			// location. Each command not hidden also goes once into the list's context menu,
			// whatever the site's location. Vault Explorer instead places a site's commands in the
			// menu or context menu that its location names.
			foreach (CommandSite site in extensions.SelectMany(x => x.CommandSites() ?? new CommandSite[0]))
			{
				ToolStripMenuItem siteMenu = new ToolStripMenuItem(site.Label + " (" + site.Location + ")");
				foreach (CommandItem command in site.Commands.Where(c => !hidden.Contains(c.Id)))
				{
					siteMenu.DropDownItems.Add(CommandMenu(command));
					if (!commands.Contains(command))
					{
						commands.Add(command);
						listMenu.Items.Add(CommandMenu(command));
					}
				}
				menu.Items.Add(siteMenu);
			}
			tabs = extensions.SelectMany(x => x.DetailTabs() ?? new DetailPaneTab[0]).ToList();

			list.ContextMenuStrip = listMenu;
			list.SelectedIndexChanged += (s, e) => SelectionChanged(false);
			tree.AfterSelect += (s, e) => ShowFolder(e.Node);
			SplitContainer right = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
			right.Panel1.Controls.Add(list);
			right.Panel2.Controls.Add(detail);
			SplitContainer main = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
			main.Panel1.Controls.Add(tree);
			main.Panel2.Controls.Add(right);
			StatusStrip status = new StatusStrip();
			status.Items.Add("Signed in as " + application.Connection.UserName + " to " + application.Connection.Server + "/" + application.Connection.Vault
				+ " (store " + StandIns.Vault.VaultStore.Folder + ")");
			Controls.Add(main);
			Controls.Add(menu);
			Controls.Add(status);
			MainMenuStrip = menu;

			FillTree();
			Load += (s, e) =>
			{
				main.SplitterDistance = 260;
				right.SplitterDistance = 250;
			};
			Shown += (s, e) => RunScript();
		}

		private ACW.DocumentService Documents => application.Connection.WebServiceManager.DocumentService;

		private ToolStripMenuItem CommandMenu(CommandItem command)
		{
			ToolStripMenuItem item = new ToolStripMenuItem(command.Label) { ToolTipText = command.Description, Enabled = false };
			item.Click += (s, e) => RunCommand(command);
			if (!commandMenus.TryGetValue(command, out List<ToolStripMenuItem> items))
			{
				commandMenus[command] = items = new List<ToolStripMenuItem>();
			}
			items.Add(item);
			return item;
		}

		#region Folders, files and items

		private void FillTree()
		{
			tree.Nodes.Clear();
			ACW.Folder root = Documents.GetFolderRoot();
			TreeNode rootNode = new TreeNode(root.Name) { Tag = root };
			AddSubfolders(rootNode, root);
			tree.Nodes.Add(rootNode);
			if (Items().Length > 0)
			{
				tree.Nodes.Add(new TreeNode(ItemsNode) { Tag = ItemsNode });
			}
			rootNode.ExpandAll();
			tree.SelectedNode = rootNode;
		}

		private void AddSubfolders(TreeNode node, ACW.Folder folder)
		{
			foreach (ACW.Folder child in Documents.GetFoldersByParentId(folder.Id, false))
			{
				TreeNode childNode = new TreeNode(child.Name) { Tag = child };
				AddSubfolders(childNode, child);
				node.Nodes.Add(childNode);
			}
		}

		private ACW.Item[] Items()
		{
			string bookmark = null;
			return application.Connection.WebServiceManager.ItemService.FindItemRevisionsBySearchConditions(null, null, true, ref bookmark, out _);
		}

		/// <summary>Lists the files of a folder, or the items, keeping the selected entities selected.</summary>
		private void ShowFolder(TreeNode node)
		{
			HashSet<long> selected = new HashSet<long>(selection.Select(s => s.Id));
			filling = true;
			list.BeginUpdate();
			list.Items.Clear();
			list.Columns.Clear();
			if (node?.Tag is ACW.Folder folder)
			{
				foreach (string column in new[] { "Name", "Version", "Revision", "State", "Category", "Comment" })
				{
					list.Columns.Add(column, column == "Name" || column == "Comment" ? 260 : 90);
				}
				foreach (ACW.File file in Documents.GetLatestFilesByFolderId(folder.Id, false))
				{
					list.Items.Add(new ListViewItem(new[]
					{
						file.Name, file.VerNum.ToString(), file.FileRev?.Label, file.FileLfCyc?.LfCycStateName, file.Cat?.CatName, file.Comm
					}) { Tag = new Selection(file.MasterId, file.Name, SelectionTypeId.File), Selected = selected.Contains(file.MasterId) });
				}
			}
			else if (node != null)
			{
				foreach (string column in new[] { "Number", "Revision", "Version", "Category", "Comment" })
				{
					list.Columns.Add(column, column == "Number" || column == "Comment" ? 260 : 90);
				}
				foreach (ACW.Item item in Items())
				{
					list.Items.Add(new ListViewItem(new[] { item.ItemNum, item.RevNum, item.VerNum.ToString(), item.CatName, item.Comm })
					{
						Tag = new Selection(item.Id, item.ItemNum, SelectionTypeId.Item), Selected = selected.Contains(item.Id)
					});
				}
			}
			list.EndUpdate();
			filling = false;
			SelectionChanged(true);
		}

		private void AddFiles()
		{
			if (!(tree.SelectedNode?.Tag is ACW.Folder folder))
			{
				MessageBox.Show(this, "Select a folder first.", Text);
				return;
			}
			using (OpenFileDialog dialog = new OpenFileDialog { Multiselect = true, Title = "Add files to " + folder.FullName })
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				foreach (string path in dialog.FileNames)
				{
					try
					{
						Program.AddFile(application, folder.FullName, path);
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, path + ": " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			ShowFolder(tree.SelectedNode);
		}

		#endregion

		#region Selection, commands and tabs

		/// <summary>
		/// The selection changed (or the list was shown afresh): commands are enabled for its kind, and the detail tabs of
		/// that kind are told.
		/// </summary>
		private void SelectionChanged(bool refreshed)
		{
			if (filling)
			{
				return;
			}
			List<ISelection> now = list.SelectedItems.Cast<ListViewItem>().Select(i => (ISelection)i.Tag).ToList();
			bool same = !refreshed && now.Select(s => s.Id).SequenceEqual(selection.Select(s => s.Id));
			selection = now;
			foreach (CommandItem command in commands)
			{
				bool enabled = selection.Count > 0 && (command.MultiSelectEnabled || selection.Count == 1)
					&& selection.All(s => command.NavigationTypes == null || command.NavigationTypes.Any(t => t.EntityClassId == s.TypeId.EntityClassId));
				commandMenus[command].ForEach(m => m.Enabled = enabled);
			}
			if (same)
			{
				return;
			}
			ISelection first = selection.FirstOrDefault();
			List<DetailPaneTab> shown = tabs.Where(t => first != null && t.SelectionType.EntityClassId == first.TypeId.EntityClassId).ToList();
			foreach (DetailPaneTab tab in shown.Where(t => !tabPages.ContainsKey(t)))
			{
				UserControl control = (UserControl)Activator.CreateInstance(tab.ControlType);
				control.Dock = DockStyle.Fill;
				TabPage page = new TabPage(tab.Label);
				page.Controls.Add(control);
				tabPages[tab] = page;
			}
			foreach (TabPage page in detail.TabPages.Cast<TabPage>().Where(p => !shown.Any(t => tabPages[t] == p)).ToList())
			{
				detail.TabPages.Remove(page);
			}
			foreach (DetailPaneTab tab in shown)
			{
				if (!detail.TabPages.Contains(tabPages[tab]))
				{
					detail.TabPages.Add(tabPages[tab]);
				}
				UserControl control = (UserControl)tabPages[tab].Controls[0];
				Guard(() => tab.NotifySelectionChanged(new SelectionContext(application, first, control)));
			}
		}

		/// <summary>Runs a command on the current selection, as a click on it does, then shows the folder afresh.</summary>
		private void RunCommand(CommandItem command)
		{
			Guard(() => command.Run(new CommandContext(application, selection.ToList())));
			ShowFolder(tree.SelectedNode);
		}

		private void Guard(Action action)
		{
			try
			{
				action();
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(ex);
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>The command line's selection and command, once the window shows.</summary>
		private void RunScript()
		{
			Timer closer = new Timer { Interval = 1000, Enabled = options.CloseDialogs };
			closer.Tick += (s, e) => CloseDialogs();
			if (options.Select != null && !Select(options.Select))
			{
				Console.Error.WriteLine("Nothing to select at " + options.Select);
			}
			if (options.Command != null)
			{
				CommandItem command = commands.FirstOrDefault(c => c.Id == options.Command);
				if (command == null)
				{
					Console.Error.WriteLine("No command " + options.Command + "; the commands are: " + string.Join(", ", commands.Select(c => c.Id)));
				}
				else
				{
					Console.WriteLine("Running " + command.Id + " on " + string.Join(", ", selection.Select(s => s.Label)));
					RunCommand(command);
				}
			}
			closer.Dispose();
			if (options.Exit)
			{
				Close();
			}
		}

		/// <summary>Prints the title and the grid rows of each open dialog, and closes it.</summary>
		private void CloseDialogs()
		{
			foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != this).ToList())
			{
				Console.WriteLine("Dialog: " + dialog.Text);
				foreach (DataGridView grid in AllControls(dialog).OfType<DataGridView>())
				{
					grid.Rows.Cast<DataGridViewRow>().ToList().ForEach(r => Console.WriteLine("  " + string.Join(" | ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value as string).Where(v => v != null))));
				}
				dialog.Close();
			}
		}

		private static IEnumerable<Control> AllControls(Control control)
		{
			return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
		}

		/// <summary>Selects a file by its vault path ("$/A/b.ipt") or an item by its number ("item:100-001").</summary>
		private bool Select(string what)
		{
			bool isItem = what.StartsWith("item:", StringComparison.OrdinalIgnoreCase);
			string folderPath = isItem ? null : what.Substring(0, Math.Max(what.LastIndexOf('/'), 0));
			string name = isItem ? what.Substring(5) : what.Substring(what.LastIndexOf('/') + 1);
			TreeNode node = AllNodes(tree.Nodes).FirstOrDefault(n => isItem ? Equals(n.Tag, ItemsNode)
				: n.Tag is ACW.Folder f && f.FullName.Equals(folderPath, StringComparison.OrdinalIgnoreCase));
			if (node == null)
			{
				return false;
			}
			tree.SelectedNode = node;
			ListViewItem entry = list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text.Equals(name, StringComparison.OrdinalIgnoreCase));
			if (entry != null)
			{
				entry.Selected = true;
				entry.Focused = true;
			}
			return entry != null;
		}

		private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
		{
			return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(AllNodes(n.Nodes)));
		}

		#endregion
	}
}
