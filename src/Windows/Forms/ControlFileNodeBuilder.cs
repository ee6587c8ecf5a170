/*
 * Builds TreeView nodes that list the device's control files: one root node for the data folder
 * and one node for each removable drive. Each file that matches the device's search pattern is
 * opened through ControlReader to read its meta info. File nodes carry that meta info in Tag,
 * while folder and drive nodes carry their DirectoryInfo. The read variant hides data subfolders
 * without matching files and drives without any readable file; the save variant keeps them all.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MileNix.IO;
using MileNix.Linq;

namespace MileNix.Windows.Forms
{
    public class ControlFileNodeBuilder
    {
        public ControlFileNodeBuilder()
        {
            Paths = new Paths();
        }

        private Paths Paths { get; set; }

        public IEnumerable<TreeNode> BuildReadNodes(DeviceType device)
        {
            var deviceConfig = device.GetDeviceInfo();
            return Enumerable.Empty<TreeNode>()
                .Concat(BuildFromDataFolder(deviceConfig, true))
                .Concat(BuildFromCFCard(deviceConfig, o => o.Nodes.Enumerate().Any()));
        }

        public IEnumerable<TreeNode> BuildSaveNodes(DeviceType device)
        {
            var deviceConfig = device.GetDeviceInfo();
            return Enumerable.Empty<TreeNode>()
                .Concat(BuildFromDataFolder(deviceConfig, false))
                .Concat(BuildFromCFCard(deviceConfig, o => true));
        }

        private IEnumerable<TreeNode> BuildFromDataFolder(DeviceInfo device, System.Func<TreeNode, bool> filter)
        {
            return Paths.DataFolder.EnumerateDirectories()
                .Select(o =>
                {
                    var result = new TreeNode()
                    {
                        Text = o.Name,
                        Tag = o,
                    };
                    result.Nodes.AddRange(BuildFileNodes(o, device).ToArray());
                    return result;
                })
                .Where(filter);
        }

        private IEnumerable<TreeNode> BuildFromDataFolder(DeviceInfo device, bool isRead)
        {
            var result = new List<TreeNode>();
            var rootNode = new TreeNode(Paths.DataFolder.Name);
            rootNode.Tag = Paths.DataFolder;
            AddUnderDataFolder(Paths.DataFolder, device, rootNode, isRead);
            result.Add(rootNode);
            return result.AsEnumerable();
        }

        /// <summary>
        /// Walks the directory tree. A SET folder's files, at any depth, become file nodes directly
        /// under the parent node. A PAT folder is skipped with everything in it. Any other folder
        /// becomes a child node and is filled recursively, so files outside SET folders get no
        /// node.
        /// </summary>
        private void AddUnderDataFolder(DirectoryInfo directory, DeviceInfo device, TreeNode tn, bool isRead)
        {
            directory.GetDirectories().ForEach(o =>
            {
                if (o.Name == "SET")
                {
                    tn.Nodes.AddRange(BuildFileNodes(o, device).ToArray());
                    return;
                }

                if (o.Name == "PAT")
                {
                    return;
                }

                //読み込みのときは、フォルダ内ファイルチェックを行う
                if (isRead &&
                    o.GetFiles(device.ControlSerchPatettern, SearchOption.AllDirectories).Count() == 0)
                {
                    return;
                }

                var newTn = new TreeNode(o.Name);
                newTn.Tag = o;
                AddUnderDataFolder(o, device, newTn, isRead);
                tn.Nodes.Add(newTn);
            });
        }

        private IEnumerable<TreeNode> BuildFromCFCard(DeviceInfo device, System.Func<TreeNode, bool> filter)
        {
            return Paths.GetRemovableDrives().Select(o => o.RootDirectory)
                .Select(o =>
                {
                    var result = new TreeNode()
                    {
                        Text = o.ToDriveInfo().ToDriveLetter().Pipe(d => string.Format(MileNix.Properties.FileNode.CFCardFormat, d)),
                        Tag = o,
                    };
                    result.Nodes.AddRange(BuildFileNodes(o, device).ToArray());
                    return result;
                })
                .Where(filter);
        }

        /// <summary>
        /// Each level lists its files and subfolders eagerly, but subfolders are walked lazily as
        /// the result is enumerated. A folder that denies access is logged and adds nothing, while
        /// other exceptions propagate.
        /// </summary>
        internal static IEnumerable<FileInfo> EnumerateFilesRecursive(DirectoryInfo folder, string pattern)
        {
            FileInfo[] files;
            DirectoryInfo[] dirs;
            try
            {
                files = folder.GetFiles(pattern);
                dirs = folder.GetDirectories();
            }
            catch (UnauthorizedAccessException e)
            {
                Trace.WriteLine(e);
                return Enumerable.Empty<FileInfo>();
            }
            return files.Concat(dirs.SelectMany(d => EnumerateFilesRecursive(d, pattern)));
        }

        private IEnumerable<TreeNode> BuildFileNodes(DirectoryInfo folder, DeviceInfo device)
        {
            return EnumerateFilesRecursive(folder, device.ControlSerchPatettern)
                .Select(f =>
                {
                    try
                    {
                        // Any failure to read a file's meta info is logged and yields null, which
                        // the Where below drops, so one bad file does not stop the listing.
                        return new ControlReader().GetMetaInfo(f.FullName);
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e);
                        return default(IO.FileMetaInfo);
                    }
                })
                .Where(o => o != null)
                .Select(o => new TreeNode()
                {
                    Text = o.FileAndSetting,
                    Tag = o,
                });
        }
    }
}
