/*
 * Checks that TreeviewFilePathPopulator folds separator-split paths into one TreeNode tree,
 * comparing results through the compact Shape string, and that the Win32 imports register and
 * broadcast a named message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace COH2RGTBrowser
{
    public class TreeviewFilePathPopulatorTests
    {
        /// <summary>
        /// Writes a node's text, then its children's shapes space-separated in parentheses,
        /// recursively; a leaf is just its text, so a folder holding two files reads art(a.rgt
        /// b.rgt).
        /// </summary>
        static string Shape(TreeNode node)
        {
            return node.Text + (node.Nodes.Count == 0 ? "" : "(" + string.Join(" ", node.Nodes.Cast<TreeNode>().Select(Shape)) + ")");
        }

        static readonly string[] paths = { "root\\art\\a.rgt", "root\\art\\b.rgt", "root\\ui\\c.rgt" };

        [Fact]
        public void SharedFoldersBecomeOneNodeWithTheirFilesUnderThem()
        {
            Assert.Equal("root(art(a.rgt b.rgt) ui(c.rgt))", Shape(new TreeviewFilePathPopulator(paths).GetResult()));
        }

        [Fact]
        public void FileNodesAreKeyedAndTaggedWithTheFullPath()
        {
            var populator = new TreeviewFilePathPopulator(paths);
            Assert.Equal(3, populator.fileCount);
            Assert.Equal(3, populator.fileNodes.Count);
            Assert.All(paths, path => Assert.Equal(path, populator.fileNodes[path].Tag));
        }

        [Fact]
        public void LogNamesEachPathProcessed()
        {
            var log = new TreeviewFilePathPopulator(paths).GetLogs().ToString();
            Assert.All(paths, path => Assert.Contains("'" + path + "'", log));
        }

        /// <summary>
        /// With ignoreBaseDirectory false the leading root part is kept under the base node, giving
        /// root(root(...)); a part merely containing root, or a later root, always stays, and a
        /// dotted middle part such as v1.2 is still a folder.
        /// </summary>
        [Theory]
        [InlineData(true, "/", "root/art/a.rgt|root/ui/c.rgt", "root(art(a.rgt) ui(c.rgt))")]
        [InlineData(false, "/", "root/art/a.rgt", "root(root(art(a.rgt)))")]
        [InlineData(true, "\\", "root\\grassroot\\a.rgt|root\\x\\root\\b.rgt", "root(grassroot(a.rgt) x(root(b.rgt)))")]
        [InlineData(true, "\\", "root\\v1.2\\a.rgt", "root(v1.2(a.rgt))")]
        public void OnlyALeadingBaseDirectoryIsDroppedAndOnlyLastPartsAreFiles(bool ignoreBaseDirectory, string separator, string joinedPaths, string shape)
        {
            var populator = new TreeviewFilePathPopulator(joinedPaths.Split('|'), "root", ignoreBaseDirectory, separator);
            Assert.Equal(shape, Shape(populator.GetResult()));
            // Each file node's text must be the ending of its full path.
            Assert.All(joinedPaths.Split('|'), path => Assert.EndsWith(populator.fileNodes[path].Text, path));
        }
    }

    public class WIN32ImportsTests
    {
        [Fact]
        public void ARegisteredMessageKeepsItsNumberAndBroadcasts()
        {
            var message = WIN32Imports.RegisterWindowMessage("WM_SHOWME");
            // Registering the same name twice must yield the same number, so windows registering
            // that name recognise the broadcast.
            Assert.Equal(message, WIN32Imports.RegisterWindowMessage("WM_SHOWME"));
            Assert.True(WIN32Imports.PostMessage((IntPtr)WIN32Imports.HWND_BROADCAST, message, IntPtr.Zero, IntPtr.Zero));
        }
    }
}
