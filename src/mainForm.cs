    /*
     * Shows a window with a tree of the computer's logical drives and their folders and files,
     * plus a context menu and a toolbar whose clicks go to a PathMenuHandler. The constructor adds
     * one root per drive and fills it with that drive's top-level entries. Deeper levels are
     * filled on expansion through TreeCancelHandler, and when the form is first shown the handler
     * opens the start path. FillTreeNode lists one folder into a node, folders before files, and
     * hands any failure to NodeErrorHandler. OpenPath matches each part of a path against node
     * texts through ExpandNodeCommand and a shared SelectNodeCommand. WinRun launches another
     * program on the selected node's path.
     */
    namespace FileTreeMainForm
    {
        /// <summary>
        /// Главное окно: дерево папок и файлов дисков компьютера.
        /// </summary>
        public class MainForm : System.Windows.Forms.Form
        {
            public System.Windows.Forms.TreeView _PathView;
            /// <summary>
            /// Истина, если последний раскрытый узел OpenPath оказался без детей.
            /// </summary>
            public bool _ExpandEnd;
            public ExternalApps.ExternalAppPaths _ExternalApps;
            public PathMenuHandler _MenuHandler;

            /// <param name="path">Папка, которую окно открывает при показе.</param>
            public MainForm(string path)
            {
                Text = "File tree";
                // The list of external programs is read from beside the executable (the
                // application base directory), not from the current working directory.
                _ExternalApps = new ExternalApps.ExternalAppPaths(
                    System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "ExternalApps.txt"));
                // The handler keeps the start path, so the Shown handler below can open it without
                // passing it again.
                _MenuHandler = new PathMenuHandler { Form = this, path = path };

                _PathView = new System.Windows.Forms.TreeView();
                _PathView.Dock = System.Windows.Forms.DockStyle.Fill;
                // Drive roots carry texts such as "C:" and children carry bare names, so with this
                // separator FullPath rebuilds a real path, for example "C:" + "\" + "Windows"
                // gives "C:\Windows".
                _PathView.PathSeparator = System.IO.Path.DirectorySeparatorChar.ToString();
                _PathView.ShowNodeToolTips = true;
                _PathView.ImageList = new System.Windows.Forms.ImageList();
                // Each expansion builds a new handler around that expansion's event arguments, so
                // no state is carried between expansions.
                _PathView.BeforeExpand += (sender, e) => new TreeCancelHandler(e) { Form = this }.FillNode();

                var menu = new System.Windows.Forms.ContextMenuStrip();
                menu.Items.Add("Copy path", null, _MenuHandler.CopyNodePathClick);
                menu.Items.Add("Explorer", null, _MenuHandler.OpenExplorerClick);
                menu.Items.Add("Hex editor", null, _MenuHandler.OpenHexEditorClick);
                menu.Items.Add("Notepad", null, _MenuHandler.OpenNotepadClick);
                menu.Items.Add("Terminal", null, _MenuHandler.OpenTerminalClick);
                _PathView.ContextMenuStrip = menu;

                var tools = new System.Windows.Forms.ToolStrip();
                tools.Items.Add("Copy path", null, _MenuHandler.CopySelectedPathClick);
                tools.Items.Add("Explorer", null, _MenuHandler.OpenExplorerWithoutWait);

                // The toolbar is added after the filled tree, so WinForms docks it first at the
                // top and the tree fills the rest; in the reverse order the tree would lie under
                // the toolbar.
                Controls.Add(_PathView);
                Controls.Add(tools);

                foreach (var drive in System.IO.Directory.GetLogicalDrives())
                {
                    // GetLogicalDrives gives texts like "C:\"; the trailing separator is trimmed
                    // so FullPath does not double it.
                    var root = new System.Windows.Forms.TreeNode(drive.TrimEnd(System.IO.Path.DirectorySeparatorChar));
                    _PathView.Nodes.Add(root);
                    // Depth 0 lists only the drive's own entries, which keeps start-up to one
                    // directory read per drive.
                    FillTreeNode(root, root.Text, 0);
                }

                Load += (sender, e) =>
                {
                    Icon = Extensions.Resources.Icon("mainForm.ico");
                    // Images are added in this order so that index 0 is the folder and index 1 the
                    // file, matching the image numbers that FillTreeNode passes to AddNode.
                    _PathView.ImageList.Images.Add(Extensions.Resources.Image("folder.png"));
                    _PathView.ImageList.Images.Add(Extensions.Resources.Image("file.png"));
                };
                // Shown comes after Load, so the icons are already in the list when the start path
                // is opened.
                Shown += (sender, e) => _MenuHandler.OpenCurrentPath();
            }

            [System.STAThread]
            static void Main(string[] args)
            {
                System.Windows.Forms.Application.Run(new MainForm(args.Length > 0 ? args[0] : ""));
            }

            /// <summary>
            /// Заполняет узел node папками и файлами папки path, вложенные папки - на depth уровней вглубь.
            /// </summary>
            public void FillTreeNode(System.Windows.Forms.TreeNode node, string path, int depth)
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    // The separator is appended so that a drive text such as "C:" becomes "C:\",
                    // the root of the drive, and not the current directory on that drive.
                    var folder = path + System.IO.Path.DirectorySeparatorChar;
                    // Both listings are read before the node is cleared, so if either one throws,
                    // nothing has been removed yet when the catch block takes over.
                    var dirs = System.IO.Directory.GetDirectories(folder);
                    var files = System.IO.Directory.GetFiles(folder);
                    var holder = new RootNodeHolder(node);
                    node.Nodes.Clear();
                    // Folders are added before files, and the recursion below relies on this by
                    // treating node.Nodes[i] as the node for dirs[i].
                    foreach (var name in dirs) AddNode(holder, name, 0);
                    foreach (var name in files) AddNode(holder, name, 1);
                    if (depth > 0)
                    {
                        // GetDirectories returns full paths, so each child is listed from its own
                        // path. For example, depth 1 on "C:" lists C:\ and then the contents of
                        // each folder in it, while those inner folders are not opened further.
                        for (int i = 0; i < dirs.Length; i++) FillTreeNode(node.Nodes[i], dirs[i], depth - 1);
                    }
                    // The cursor is reset only on success; after a failure it is reset through the
                    // error handler instead.
                    Cursor = System.Windows.Forms.Cursors.Default;
                }
                catch (System.Exception ex)
                {
                    var handler = new NodeErrorHandler { Context = new NodeContext(node) { Form = this }, ErrorMessage = ex.Message };
                    handler.ResetCursor();
                    handler.MarkNodeError();
                    handler.ClearChildren();
                }
            }

            internal void AddNode(RootNodeHolder holder, string path, int image)
            {
                var child = new System.Windows.Forms.TreeNode(System.IO.Path.GetFileName(path), image, image);
                new AddNodeCommand { RootHolder = holder, node = child }.AddNodeToRoot();
            }

            /// <summary>
            /// Ребёнок узла node (корень дерева, если node - null) с текстом name, или null.
            /// </summary>
            public System.Windows.Forms.TreeNode FindNode(System.Windows.Forms.TreeNode node, string name)
            {
                // The match uses ordinal, case-sensitive string comparison and returns the first
                // child whose text matches.
                foreach (System.Windows.Forms.TreeNode child in node == null ? _PathView.Nodes : node.Nodes)
                {
                    if (child.Text == name) return child;
                }
                return null;
            }

            /// <summary>
            /// Раскрывает дерево по частям пути path и выделяет последний найденный узел.
            /// </summary>
            public void OpenPath(string path)
            {
                // One SelectNodeCommand is shared by every ExpandNodeCommand in the loop; after
                // each FindAndSetNode its node field holds the match for that part, or null.
                var select = new SelectNodeCommand { Form = this };
                var separator = System.IO.Path.DirectorySeparatorChar;
                // Trimming first keeps a trailing separator from producing an empty last part:
                // "C:\Temp\" becomes "C:\Temp", which splits into "C:" and "Temp", and "C:" then
                // matches a drive root.
                foreach (var part in path.TrimEnd(separator).Split(separator))
                {
                    var expand = new ExpandNodeCommand { Context = select, parent = part };
                    expand.FindAndSetNode();
                    if (select.node == null) break;
                    expand.ExpandNode();
                    if (_ExpandEnd) break;
                }
                // This runs even after a break, so it acts on whatever node the command holds when
                // the loop stops.
                select.SelectNode();
            }

            /// <summary>
            /// Запускает app с аргументами args и путём выделенного узла в кавычках; при wait ждёт его завершения.
            /// </summary>
            public void WinRun(string app, string args, bool wait)
            {
                try
                {
                    // The selected path is wrapped in quotes so that spaces stay inside one
                    // argument. With no selected node the property access throws, and the error is
                    // shown by the catch block below.
                    var process = System.Diagnostics.Process.Start(app, args + " \"" + _PathView.SelectedNode.FullPath + "\"");
                    // Waiting blocks the UI thread until the launched program exits.
                    if (wait) process.WaitForExit();
                }
                catch (System.Exception ex)
                {
                    Extensions.Message.Error(ex.Message);
                }
            }
        }
    }
