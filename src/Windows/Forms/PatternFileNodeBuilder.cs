/*
 * Builds the folder trees a user picks pattern files from when reading, or a destination folder
 * from when saving. Each tree has one root node for the application data folder, followed by one
 * node per removable drive. Read trees list only data subfolders that hold files matching the
 * device's search pattern, and only drives with at least one file whose metadata can be read. Save
 * trees list every data subfolder except SET and PAT, and every removable drive. Every node's Tag
 * holds the DirectoryInfo it stands for.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using MileNix.IO;
using MileNix.Linq;
using MileNix.Properties;
using MileNix.Windows.Forms;

namespace MileNix.Windows.Forms
{
    public class PatternFileNodeBuilder
    {
        public PatternFileNodeBuilder()
        {
            Paths = new Paths();
        }

        private Paths Paths { get; set; }

        /// <summary>
        /// Both parts are joined with lazy Concat, so drives are listed and scanned only when the
        /// caller enumerates the result.
        /// </summary>
        public IEnumerable<TreeNode> BuildReadNodes(DeviceType device)
        {
            var info = device.GetDeviceInfo();
            var deviceFilter = CreateDeviceFilter(info);
            return Enumerable.Empty<TreeNode>()
                .Concat(BuildReadNodeFromDataFolder(info))
                .Concat(BuildFromCFCard(deviceFilter));
        }

        private IEnumerable<TreeNode> BuildReadNodeFromDataFolder(DeviceInfo device)
        {
            var tns = new List<TreeNode>();
            // The root node is always returned, even when no subfolder below it qualifies.
            var tn = new TreeNode(Paths.DataFolder.Name) { Tag = Paths.DataFolder };
            AddReadNodesUnderReadDataFolder(
                Paths.DataFolder,
                device,
                tn);
            tns.Add(tn);
            return tns.AsEnumerable<TreeNode>();
        }

        /// <summary>
        /// Recurses depth first and skips PAT. A folder is kept only if a matching file lies
        /// anywhere beneath it. For example, with a matching file at A/B, both A and B count one
        /// file and are added. An empty A/C counts zero and is dropped along with its subtree.
        /// </summary>
        private void AddReadNodesUnderReadDataFolder(
            DirectoryInfo directory,
            DeviceInfo device,
            TreeNode tn)
        {
            directory.GetDirectories()
                .ForEach(o =>
                {
                    if (o.Name == "PAT")
                    {
                        return;
                    }
                    var fileCount = o.GetFiles(
                        device.PatternSerchPatettern,
                        SearchOption.AllDirectories)
                        .Count();
                    if (fileCount == 0)
                    {
                        return;
                    }
                    var node = new TreeNode(o.Name) { Tag = o };
                    AddReadNodesUnderReadDataFolder(o, device, node);
                    tn.Nodes.Add(node);
                });
        }

        public IEnumerable<TreeNode> BuildSaveNodes()
        {
            return Enumerable.Empty<TreeNode>()
                .Concat(BuildSaveNodeFromDataFolder())
                .Concat(BuildFromCFCard(o => true));
        }

        private IEnumerable<TreeNode> BuildSaveNodeFromDataFolder()
        {
            var tns = new List<TreeNode>();
            var tn = new TreeNode(Paths.DataFolder.Name) { Tag = Paths.DataFolder };
            AddSaveNodesUnderReadDataFolder(
                Paths.DataFolder,
                tn);
            tns.Add(tn);
            return tns.AsEnumerable<TreeNode>();
        }

        private void AddSaveNodesUnderReadDataFolder(
            DirectoryInfo directory,
            TreeNode tn)
        {
            directory.GetDirectories()
                .ForEach(o =>
                {
                    // Unlike the read tree, folders are kept whether or not they contain files;
                    // only SET and PAT are excluded.
                    if (o.Name == "SET" || o.Name == "PAT")
                    {
                        return;
                    }
                    var node = new TreeNode(o.Name) { Tag = o };
                    AddSaveNodesUnderReadDataFolder(o, node);
                    tn.Nodes.Add(node);
                });
        }

        /// <summary>
        /// Each drive root that passes the filter becomes an unexpanded node, labelled by
        /// formatting its drive letter into FileNode.CFCardFormat.
        /// </summary>
        private IEnumerable<TreeNode> BuildFromCFCard(Func<DirectoryInfo, bool> filter)
        {
            return Paths.GetRemovableDrives()
                .Select(o => o.RootDirectory)
                .Where(filter)
                .Select(o => new TreeNode()
                {
                    Text = o.ToDriveInfo()
                        .ToDriveLetter()
                        .Pipe(d => string.Format(FileNode.CFCardFormat, d)),
                    Tag = o,
                });
        }

        /// <summary>
        /// A drive qualifies once any recursively found matching file yields non-null metadata.
        /// Any() stops at the first such file, so large cards are read only until one match is
        /// found.
        /// </summary>
        private Func<DirectoryInfo, bool> CreateDeviceFilter(DeviceInfo device)
        {
            return folder =>
                ControlFileNodeBuilder.EnumerateFilesRecursive(folder, device.PatternSerchPatettern)
                    .Select(f =>
                    {
                        try
                        {
                            return ((DPGFileReader)new PatternReader()).GetMetaInfo(f.FullName);
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Trace.WriteLine(e);
                            return null;
                        }
                    })
                    .Where(o => o != null)
                    .Any();
        }
    }
}
