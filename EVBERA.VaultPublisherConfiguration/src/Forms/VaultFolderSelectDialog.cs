using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration.Forms
{
    /// <summary>
    /// Dialog for selecting a folder from the vault.
    /// </summary>
    public partial class VaultFolderSelectDialog : Form
    {
        #region Properties
        /// <summary>
        /// Gets or sets a value indicating whether to show check boxes in the tree view.
        /// </summary>
        /// <remarks>
        /// Default value is false. For multiple folder selection, set to true.
        /// </remarks>
        public bool ShowCheckBoxesInTreeView { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to show the "Add new folder" button.
        /// </summary>
        public bool ShowAddFolderButton { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to show the "Include subfolders" checkbox.
        /// </summary>
        public bool ShowIncludeSubfoldersCheckbox { get; set; }

        /// <summary>
        /// Gets or sets the full path of the preselected folder.
        /// </summary>
        private string PreselectedFullPath { get; set; }

        /// <summary>
        /// Gets or sets the connection to the Vault system.
        /// </summary>
        private Connection Connection { get; set; }

        /// <summary>
        /// Gets the vault folder selected by the user after clicking OK.
        /// </summary>
        /// <remarks>
        /// This is the selected folder, which may not be one of the CheckedFolders.
        /// </remarks>
        public Folder SelectedFolder { get; private set; }

        /// <summary>
        /// Gets the collection of vault folders selected by the user when they clicked OK.
        /// </summary>
        public List<Folder> CheckedFolders { get; private set; }

        /// <summary>
        /// Gets or sets the display name of the form.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the icon for the form.
        /// </summary>
        public Icon FormIcon { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// The connection is first used on Load, for the root folder and then for each lazy
        /// expansion. The preselected path is only stored here.
        /// </summary>
        public VaultFolderSelectDialog(Connection connection, string preselectedFolderPath = "")
        {
            Connection = connection;
            PreselectedFullPath = preselectedFolderPath;
            InitializeComponents();
        }

        /// <summary>
        /// Initializes the dialog components.
        /// </summary>
        private void InitializeComponents()
        {
            // Failures are shown in a message box and not rethrown, so the constructor always
            // returns. If the designer part fails, CheckedFolders is never created.
            try
            {
                InitializeComponent();

                //folders default init
                CheckedFolders = new List<Folder>();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}/{1}: Initializating error of '{2}' dialog.\r\n{3}",
                        GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), DisplayName, MessageBoxButtons.OK);
            }
        }
        #endregion

        #region Event handlers
        private void LoadForm(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                SetFormTextsAndIcons();

                //add folder button enable or not
                btnNewFolder.Visible = ShowAddFolderButton;
                // OK stays disabled until the root node is in the tree. If loading throws, it is
                // never re-enabled and the dialog can only be cancelled.
                btnOk.Enabled = false;

                //show checkboxes in tree
                treeView.CheckBoxes = ShowCheckBoxesInTreeView;

                // The root comes from the web service but is wrapped into a currency Folder,
                // because nodes built by AddDirectoryNode must carry that type for the cast in
                // ExpandNode.
                Autodesk.Connectivity.WebServices.Folder rootWebFolder = Connection.WebServiceManager.DocumentService.GetFolderRoot();

                var rootFolder = new Folder(Connection, rootWebFolder);

                //add root folder
                AddRootNode(rootFolder);

                // expand the first root node
                if (treeView.Nodes.Count > 0)
                    treeView.Nodes[0].Expand();

                btnOk.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0}/{1}: Load error of '{2}' dialog.\r\n{3}", GetType().Name,
                                    MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message),
                                DisplayName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on failure too, so the wait cursor never sticks after a load error.
                Cursor = Cursors.Default;
            }
        }
        #region tree
        
        /// <summary>
        /// Children are fetched here, before the tree draws the expansion. On failure the
        /// placeholder child stays, and the next expansion tries again.
        /// </summary>
        private void TreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // expand node structure 
                ExpandNode(e.Node);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}/{1}: Error while unpacking folder structure.\r\n{2}", GetType().Name,
                                     MethodBase.GetCurrentMethod().Name, ex.Message),
                                 DisplayName,
                                 MessageBoxButtons.OK);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        #endregion
        #region Form response handling
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void VaultFolderSelectDialog_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is OK, so the dialog reports OK; Close only ends it.
            Close();
        }
        #endregion
        #region Tree handling
        private void TreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Expand raises BeforeExpand, so a double-click loads subfolders the same way as
                // the expand glyph.
                e?.Node?.Expand();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}/{1}: Error while unpacking folder tree.\r\n{2}",
                        GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message), DisplayName, MessageBoxButtons.OK);
            }
        }

        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (e.Node != null)
                    // only store the vault folder
                    UpdateSelectFolder(e.Node);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message, DisplayName, MessageBoxButtons.OK);
            }
        }

        private void TreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (e.Node != null)
                    UpdateCheckedFolders(e.Node);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message, DisplayName, MessageBoxButtons.OK);
            }
        }

        private void ButtonNewFolder_Click(object sender, EventArgs e)
        {
            try
            {
                AddNewFolder();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message, DisplayName, MessageBoxButtons.OK);
            }
        }
        #endregion
        #endregion

        #region Methods
        #region Vault
        /// <summary>
        /// Gets all Vault folders from root by The Vault API.
        /// </summary>
        /// <param name="root">Vault folder root.</param>
        /// <returns>Vault folders in list.</returns>
        private List<Folder> GetVaultFolders(Folder root)
        {
            List<Folder> vaultFolders = new List<Folder>();

            try
            {
                IEnumerable<Folder> foldersIEnumerable = Connection.FolderManager.GetChildFolders(root, false, false);

                // A null or empty result gives an empty list, so callers never get null.
                if (foldersIEnumerable != null && foldersIEnumerable.Count() > 0)
                    vaultFolders.AddRange(foldersIEnumerable.ToList());

                return vaultFolders;
            }
            catch (Exception ex)
            {
                // Only the message of the original exception is carried into the new one.
                throw new Exception(string.Format("Unable to load Vault folders.\r\n{0}", ex.Message));
            }
        }
        #endregion Vault
        #region Tree
        /// <summary>
        /// Expands the Vault folder structure.
        /// </summary>
        /// <param name="node">Expanded node in the folder structure tree.</param>
        private void ExpandNode(TreeNode node)
        {
            //if the first kid is "placeholder" the node is with this text it is not expanded and contains subfolders that we need to add
            if (node.Nodes.Count == 1 && node.Nodes[0].Text == "placeholder")
            {
                // Only AddDirectoryNode adds the placeholder, and it always sets a currency Folder
                // as the Tag, so this cast holds for the nodes that reach here.
                Folder nodeFolder = (Folder)node.Tag;

                //the folder is vaulted -> check the Vault
                List<Folder> vaultFolders = GetVaultFolders(nodeFolder);

                //clear placeholder
                node.Nodes.Clear();

                //add expanded folder structure
                foreach (var folder in vaultFolders)
                {
                    // Each child gets its own placeholder, so the tree grows one level per
                    // expansion. A folder without subfolders ends up with no children and is not
                    // queried again.
                    AddDirectoryNode(node.Nodes, folder);
                }
            }
        }
        /// <summary>
        /// Adds the root node of the vault to the tree structure.
        /// </summary>
        /// <param name="vaultFolder">Vault root folder to add as the root node.</param>
        private void AddRootNode(Folder vaultFolder)
        {
            AddDirectoryNode(treeView.Nodes, vaultFolder);
        }

        /// <summary>
        /// Adds a new node to the collection of nodes on the specified node.
        /// </summary>
        /// <param name="nodes">Collection of nested nodes where a new node should be added.</param>
        /// <param name="vaultFolder">Vault folder to add as a new node.</param>
        private bool AddDirectoryNode(TreeNodeCollection nodes, Folder vaultFolder)
        {
            // create a new node
            TreeNode newNode = new TreeNode
            {
                Tag = vaultFolder,
                Text = vaultFolder.EntityName,
                ImageIndex = (vaultFolder.IsLibraryFolder == true) ? 1 : 0
            };

            // Keeps the library icon when the node is selected; otherwise the selected image would
            // fall back to the tree's default. Index 0 is the plain folder and 1 the library
            // folder, in the order of imageListVaultFolderTypes.
            newNode.SelectedImageIndex = newNode.ImageIndex;

            // The placeholder makes the node show an expand glyph before its subfolders are known.
            // ExpandNode matches this exact text, so both must change together.
            if (nodes != null && nodes.Count >= 0)
                // after expand to see all subfolders!!!!!
                newNode.Nodes.Add(new TreeNode { Text = "placeholder" });

            if (nodes != null)
                nodes.Add(newNode);

            return true;
        }

        private void AddNewFolder()
        {
            try
            {
                while (true)
                {
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}/{1}: Chyba bìhem vytvoøení nové složky. {2}",
                                                            GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Add folder to tree view
        /// </summary>
        /// <param name="parentNode">Parent node</param>
        /// <param name="folder">Folder</param>
        /// <param name="selectedFullPath">Path which want select</param>
        private void AddFolder(TreeNode parentNode, Autodesk.Connectivity.WebServices.Folder folder, string selectedFullPath)
        {
            // Unlike AddDirectoryNode, this builds the whole subtree at once, with one web-service
            // call per folder. It tags nodes with the web-service Folder rather than the currency
            // Folder.
            try
            {
                TreeNode node;

                if (parentNode == null)
                {
                    //add root node
                    node = treeView.Nodes.Add(folder.Name);
                }
                else
                {
                    node = parentNode.Nodes.Add(folder.Name);
                }

                node.ImageIndex = (folder.IsLib == true) ? 1 : 0;
                node.SelectedImageIndex = node.ImageIndex;
                node.Tag = folder;

                //subfolders
                AddSubfolders(node, folder, selectedFullPath);

                // TreeNode.FullPath joins node texts with the tree's separator, a backslash by
                // default, while the vault path uses slashes. Example: "Root/A/B" becomes
                // "Root\A\B", which matches only when the root node text is "Root".
                if (node.FullPath == selectedFullPath.Replace("/", "\\"))
                {
                    treeView.SelectedNode = node;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}/{1}: Could not add folder '{2}'.\r\n{3}",
                                                            GetType().Name, MethodBase.GetCurrentMethod().Name, folder.FullName, ex.Message));
            }
        }

        /// <summary>
        /// Add subfolders to tree view on parent node
        /// </summary>
        /// <param name="parentNode">Parent node</param>
        /// <param name="folder">Root</param>
        /// <param name="selectedFullPath">Path which want select</param>
        private void AddSubfolders(TreeNode parentNode, Autodesk.Connectivity.WebServices.Folder folder, string selectedFullPath)
        {
            try
            {
                // A null result adds no children; each child recurses through AddFolder.
                Autodesk.Connectivity.WebServices.Folder[] folders = Connection.WebServiceManager.DocumentService.GetFoldersByParentId(folder.Id, false);

                if (folders != null)
                    foreach (var item in folders)
                    {
                        AddFolder(parentNode, item, selectedFullPath);
                    }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}/{1}: Could not add folder '{2}'.\r\n{3}",
                                                            GetType().Name, MethodBase.GetCurrentMethod().Name, folder.FullName, ex.Message));
            }
        }
        #endregion Tree
        #region Form
        /// <summary>
        /// Form shortcuts.
        /// </summary>
        /// <param name="keyData">Key data.</param>
        /// <returns>True contains, not False.</returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            //exit by esc key
            if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                // Only a bare Escape closes here; with a modifier the key falls through to the
                // base handling.
                Close();

                // Returning true marks the key as handled, so the form's CancelButton does not act
                // on it as well.
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }
        #endregion Form
        /// <summary>
        /// Sets the form icon.
        /// </summary>
        private void SetFormTextsAndIcons()
        {
            // Without a FormIcon the application logo is used.
            Icon = FormIcon ?? IconManager.ApplicationLogo;
        }
        #endregion
        #region Tree
        /// <summary>
        /// Updates the Checked Folders collection of the selected folders after checking the tree node.
        /// </summary>
        /// <param name="node">Tree node for which the event was triggered.</param>
        private void UpdateCheckedFolders(TreeNode node)
        {
            try
            {
                // The list mirrors checked nodes in the order they were checked. Remove drops only
                // the first entry equal to the node's folder.
                if (node.Checked)
                    CheckedFolders.Add(node.Tag as Folder);
                else
                    CheckedFolders.Remove(node.Tag as Folder);

            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}/{1}: Error while changing folder selection.\r\n{2}",
                        GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
        /// <summary>
        /// Updates the selected folder after selecting a node in the tree.
        /// </summary>
        /// <param name="node">Tree node for which the event was triggered.</param>
        private void UpdateSelectFolder(TreeNode node)
        {
            // Cleared first so that a selection that fails leaves null instead of the previous
            // folder.
            SelectedFolder = null;

            try
            {
                if (node != null)
                {
                    // Nodes without a Folder tag resolve to their parent's folder. A placeholder
                    // left after a failed load is one such node.
                    if (node.Tag is Folder)
                        SelectedFolder = node.Tag as Folder;
                    else
                        SelectedFolder = node.Parent.Tag as Folder;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}/{1}: Error during node selection change.\r\n{2}",
                       GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
        #endregion
    }
}
