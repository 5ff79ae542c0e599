    /*
     * xUnit tests for MainForm. Each test gets a fresh temporary folder that holds a subfolder
     * "sub" with inner.txt and a file file.txt; the constructor creates it and Dispose removes it.
     * The form is built with an empty start path but never shown, so only the constructor's work
     * has run. The tests then call FillTreeNode, OpenPath, the menu handler and ExternalAppPaths
     * directly.
     */
    namespace FileTree.Tests
    {
        public class MainFormTests : System.IDisposable
        {
            public string _Root;
            public FileTreeMainForm.MainForm _Form;

            public MainFormTests()
            {
                // A random name keeps parallel runs and leftovers from earlier runs from sharing a
                // folder.
                _Root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(_Root, "sub"));
                System.IO.File.WriteAllText(System.IO.Path.Combine(_Root, "sub", "inner.txt"), "x");
                System.IO.File.WriteAllText(System.IO.Path.Combine(_Root, "file.txt"), "x");
                _Form = new FileTreeMainForm.MainForm("");
            }

            public void Dispose()
            {
                _Form.Dispose();
                // The recursive delete also removes the subfolder and any file a test has written.
                System.IO.Directory.Delete(_Root, true);
            }

            [Xunit.Fact]
            public void FillTreeNodeListsFoldersThenFilesAndGoesOneLevelDeeper()
            {
                var node = new System.Windows.Forms.TreeNode("root");
                _Form.FillTreeNode(node, _Root, 1);
                // The folder comes before the file, and inner.txt is not at this level: depth 1
                // places it under "sub".
                Xunit.Assert.Equal(new[] { "sub", "file.txt" }, new[] { node.Nodes[0].Text, node.Nodes[1].Text });
                Xunit.Assert.Equal(2, node.Nodes.Count);
                Xunit.Assert.Equal("inner.txt", node.Nodes[0].Nodes[0].Text);
            }

            [Xunit.Fact]
            public void FillTreeNodeGreysOutAFolderItCannotRead()
            {
                var node = new System.Windows.Forms.TreeNode("gone");
                // This old child checks that the failure path removes earlier children.
                node.Nodes.Add("old");
                // The folder does not exist, so GetDirectories throws, and the exception message
                // (which names the path) becomes the tooltip.
                _Form.FillTreeNode(node, System.IO.Path.Combine(_Root, "missing"), 1);
                Xunit.Assert.Equal(System.Drawing.Color.Gray, node.ForeColor);
                Xunit.Assert.Contains("missing", node.ToolTipText);
                Xunit.Assert.Empty(node.Nodes);
            }

            [Xunit.Fact]
            public void OpenPathSelectsTheFolderOrNothing()
            {
                var sub = System.IO.Path.Combine(_Root, "sub");
                _Form.OpenPath(sub);
                // OpenPath walks from the drive root down through the temp folder, and FullPath
                // with the form's separator reproduces the path.
                Xunit.Assert.Equal(sub, _Form._PathView.SelectedNode.FullPath);

                // The selection is cleared first so that a selection left over from the call above
                // cannot satisfy the null check.
                _Form._PathView.SelectedNode = null;
                _Form.OpenPath(System.IO.Path.Combine(_Root, "missing"));
                Xunit.Assert.Null(_Form._PathView.SelectedNode);
            }

            [Xunit.Fact]
            public void CopyNodePathPutsTheSelectedPathOnTheClipboard()
            {
                _Form.OpenPath(_Root);
                _Form._MenuHandler.CopyNodePathClick(null, System.EventArgs.Empty);
                Xunit.Assert.Equal(_Root, System.Windows.Forms.Clipboard.GetText());
            }

            [Xunit.Fact]
            public void ExternalAppPathsReadsGoodLinesOnly()
            {
                var file = System.IO.Path.Combine(_Root, "apps.txt");
                System.IO.File.WriteAllLines(file, new[]
                {
                    "# comment",
                    "notepad = C:\\Windows\\notepad.exe  # the editor",
                    "terminal = cmd.exe",
                    "hexeditor = C:\\Program Files\\Hex\\hex.exe",
                });
                var apps = new ExternalApps.ExternalAppPaths(file);
                // Spaces around "=" and the trailing "#" comment are expected to be dropped from
                // the value.
                Xunit.Assert.Equal("C:\\Windows\\notepad.exe", apps["notepad"]);
                // A line whose value is a bare program name with no folder is expected to give an
                // empty string.
                Xunit.Assert.Equal("", apps["terminal"]);
                // Spaces inside the value are kept.
                Xunit.Assert.Equal("C:\\Program Files\\Hex\\hex.exe", apps["hexeditor"]);
                // A key that is absent from the file gives an empty string, not an exception.
                Xunit.Assert.Equal("", apps["explorer"]);
            }
        }
    }
