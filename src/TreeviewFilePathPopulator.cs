/*
 * Turns a flat list of separator-delimited paths into a TreeNode hierarchy under one root node,
 * built in the constructor. Parse walks each path part by part. AddPathPart reuses an existing
 * child with the same key or creates one, and returns the node to descend into. File leaves are
 * tagged with the entry's original, unstripped path and indexed in fileNodes by that path.
 * Progress messages go to a DebugLogger that GetLogs returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace COH2RGTBrowser
{
    /// <summary>
    /// Builds a folder tree under one root node from separator-delimited paths, recording the
    /// last part of each path, where it contains a dot, as a file node keyed by its full path.
    /// </summary>
    class TreeviewFilePathPopulator
    {
        TreeNode baseNode = null;
        string[] files = new string[] { };
        public int fileCount = 0;
        bool ignoreBaseDirectory = true;
        string baseDirectoryName = "root";
        string[] filePathSeparator = new string[] { "\\" };
        DebugLogger debugLogger = new DebugLogger();
        /// <summary>
        /// Keys are the entries exactly as passed in, including any base directory prefix that is
        /// stripped before splitting.
        /// </summary>
        public Dictionary<string, TreeNode> fileNodes = new Dictionary<string, TreeNode>();

        public TreeviewFilePathPopulator(string[] files, string baseDirectoryName = "root", bool ignoreBaseDirectory = true, string filePathSeparator = "\\")
        {
            this.files = files;
            this.baseDirectoryName = baseDirectoryName;
            this.filePathSeparator = new string[] { filePathSeparator };
            this.fileCount = files.Count();
            this.ignoreBaseDirectory = ignoreBaseDirectory;
            baseNode = new TreeNode(baseDirectoryName);
            
            // Parsing runs here, so GetResult and fileNodes are complete once construction
            // returns.
            Parse();
        }

        private void Parse()
        {
            TreeNode currentNode = baseNode;
            var currentPath = "";

            for (var i = 0; i < fileCount; i++)
            {
                // Every entry starts again from the root, while currentPath keeps the unstripped
                // text as the file key.
                currentNode = baseNode;
                string file = files[i];
                debugLogger.Insert("Processing entry '" + file + "'.");
                currentPath = file;
                // Only a leading base directory followed by the separator is dropped.
                var basePrefix = baseDirectoryName + filePathSeparator[0];
                if (ignoreBaseDirectory && file.StartsWith(basePrefix, StringComparison.Ordinal)) file = file.Substring(basePrefix.Length);
                // With the defaults, "root\data\a.txt" becomes "data\a.txt" and splits into "data"
                // and "a.txt". Empty parts from doubled or trailing separators are kept and become
                // nodes.
                var pathParts = file.Split(filePathSeparator, StringSplitOptions.None);

                for(var j = 0; j < pathParts.Count(); j++)
                {
                    var pathPart = pathParts[j];
                    debugLogger.Insert("Processing pathPart '" + pathPart + "'.");
                    currentNode = AddPathPart(pathPart, currentNode, currentPath, j == pathParts.Count() - 1);
                }
            }
        }

        private TreeNode AddPathPart(string pathPart, TreeNode treeNode, string currentPath, bool isLastPart)
        {
            // Nodes.Add(key, text) below sets the Name that Find matches. Searching only direct
            // children keeps each level separate.
            var pathPartTreeNode = treeNode.Nodes.Find(pathPart, false);
            TreeNode returningTreeNode = treeNode;
            debugLogger.Insert("Trying to find '" + pathPart + "' from " + treeNode.Text + " (contains " + treeNode.Nodes.Count + " nodes)");
            if (pathPartTreeNode.Count() == 0)
            {
                returningTreeNode = treeNode.Nodes.Add(pathPart, pathPart);
                // Only the last part of a path can be a file; a part with a dot before it is a folder.
                if (isLastPart && pathPart.Contains('.'))
                {
                    returningTreeNode.Tag = currentPath;
                    fileNodes.Add(currentPath, returningTreeNode);
                }
                debugLogger.Insert("'" + pathPart + "' was not found, added it.");
            }
            else
            {
                // An existing node is reused as found. An entry whose last part matches an
                // existing node is not tagged or recorded, so a repeated entry never reaches
                // fileNodes.Add twice.
                returningTreeNode = pathPartTreeNode[0];
                debugLogger.Insert("'" + pathPart + "' was found, returning it.");
            }
            return returningTreeNode;
        }

        public TreeNode GetResult()
        {
            return baseNode;
        }

        public DebugLogger GetLogs()
        {
            return debugLogger;
        }
    }
}
