/*
 * Drives the real main window's File menu through reflection and UiDriver. Each test clicks a menu
 * item found by its private field name. A handler built by Answer fills the dialog that opens: it
 * selects a tree node, types into text boxes and presses buttons. The texts of every answered
 * modal form come back in opening order for the assertions. The constructor makes a fresh folder
 * under Data and shows the form, and Dispose undoes all of it. The tests look up private control
 * names such as SelectView, FileBox and SaveButton, so renaming those fields makes the lookups
 * fail at run time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MileNix.IO;
using MileNix.Settings;
using MileNix.Windows.Forms;
using Xunit;

namespace MileNix.Tests
{
    /// <summary>
    /// The File menu jobs of the real MainForm, answered through the real dialogs: a control file
    /// and pattern files saved and opened again, and the checks of the dialogs that guard them.
    /// Each test works in its own folder under Data/ beside the test exe and puts back
    /// Setting/*.xml and the data folder afterwards. Needs an X display (Xvfb) under Mono.
    /// </summary>
    [Collection("MainForm")]
    public class FileDialogTests : IDisposable
    {
        /// <summary>
        /// GetField and GetMethod with these flags do not search the private members of base
        /// classes, so each named control or method must be declared on the form's own type.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Taken when the test object is built, before MainForm exists, so the snapshot holds the
        /// settings files as they were before this test.
        /// </summary>
        private readonly Action restoreSettings = UiDriver.KeepSettingFiles();
        /// <summary>
        /// Read before CreateDirectory below creates Data as a side effect, so Dispose knows
        /// whether Data itself must go.
        /// </summary>
        private readonly bool dataExisted;
        private readonly DirectoryInfo work;
        private readonly MainForm form;

        public FileDialogTests()
        {
            var data = Paths.CodeBase.AppendFolderName("Data");
            dataExisted = data.Exists;
            // The "N" format gives 32 hex digits without hyphens, so each run gets a distinct
            // folder name.
            work = Directory.CreateDirectory(Path.Combine(data.FullName, "Test" + Guid.NewGuid().ToString("N")));
            // Show pumps events, so the form's Load has run before a test clicks a menu.
            form = UiDriver.Show(new MainForm());
        }

        public void Dispose()
        {
            form.Dispose();
            // Restored after the form is disposed, so anything the form writes while closing is
            // rolled back too.
            restoreSettings();
            work.Delete(true);
            if (!dataExisted)
            {
                // The parent of the work folder is Data, which this test created.
                work.Parent.Delete(true);
            }
            // One test points the data folder elsewhere; this resets it for the next test in the
            // collection.
            Paths.SetDataFolder(Paths.CodeBase.AppendFolderName("Data"));
        }

        private static T Field<T>(object owner, string name)
        {
            // A missing field makes GetField return null and GetValue throw; a field of another
            // type throws on the cast.
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        private static void Call(object owner, string name, params object[] args)
        {
            // Invoke wraps any exception thrown by the method in a TargetInvocationException.
            owner.GetType().GetMethod(name, Private).Invoke(owner, args);
        }

        /// <summary>Clicks a menu item of the main window while answer handles the modal forms.</summary>
        private List<string> Click(string menu, Func<Form, bool> answer)
        {
            return UiDriver.WhileAnswering(answer, () => Field<ToolStripMenuItem>(form, menu).PerformClick());
        }

        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            // Depth-first: each node comes before its descendants.
            return nodes.Cast<TreeNode>().SelectMany(o => new[] { o }.Concat(Nodes(o.Nodes)));
        }

        /// <summary>Selects the tree node whose folder or file is path, as a click on it does.</summary>
        private static void Select(Form dialog, string path)
        {
            var view = Field<TreeView>(dialog, "SelectView");
            // Folder nodes carry a DirectoryInfo and file nodes a FileMetaInfo. Only the node's
            // path has trailing separators trimmed, so callers pass paths without one. First
            // throws when no node matches.
            view.SelectedNode = Nodes(view.Nodes).First(o =>
                ((o.Tag as DirectoryInfo)?.FullName ?? (o.Tag as FileMetaInfo)?.FilePath.FullName)?.TrimEnd('/', '\\') == path);
        }

        /// <summary>
        /// A dialog is handled by fill and its buttons; a message box gets OK, and Yes to discard
        /// the current settings. Fill runs after the answering timer's tick, so that the message
        /// boxes its buttons open are answered as well (a Mono timer does not tick inside its own
        /// tick).
        /// </summary>
        private static Func<Form, bool> Answer<TDialog>(Action<TDialog> fill) where TDialog : Form
        {
            return o =>
            {
                if (o is TDialog dialog)
                {
                    // Returning true counts the dialog as answered before fill runs. Fill must
                    // therefore close it itself, by a button or UiDriver.Close, or the modal stays
                    // open.
                    dialog.BeginInvoke(fill, dialog);
                    return true;
                }
                return UiDriver.Close(o, UiDriver.TextOf(o) == Properties.MessageBoxes.DiscardSettings ? DialogResult.Yes : DialogResult.OK);
            };
        }

        private static void Type(Form dialog, string box, string text)
        {
            Field<TextBox>(dialog, box).Text = text;
        }

        private static void Press(Form dialog, string button)
        {
            Field<Button>(dialog, button).PerformClick();
        }

        /// <summary>Gives the pattern one step, as entering its first SV in the grid does.</summary>
        private void AddStep(int pattern, float sv, int time)
        {
            // Invoke needs the boxed arguments to match the private method's parameter types.
            Call(form, "SetStepInitlalData", pattern, 1);
            form.ParameterStore.SetUsedSteps(pattern, 1).SetStepSv(pattern, 1, sv).SetStepTime(pattern, 1, time);
        }

        [Fact]
        public void AControlFileSavedFromTheMenuIsOpenedAgainWithItsValues()
        {
            var nameBox = Field<TextBox>(form, "ControlParameterNameBox");
            nameBox.Text = "saved";
            form.ParameterStore.SetStepP(1, 1, 12.3f);
            var saved = Click("SaveControlMenu", Answer<WriteControlDialog>(o =>
            {
                Select(o, work.FullName);
                Type(o, "FileBox", "run");
                Press(o, "SaveButton");
            }));
            // The file goes into a SET subfolder of the selected folder, with the control file
            // extension of the selected device type.
            var file = Path.Combine(work.FullName, "SET", "run." + form.SelectedDeviceType.GetDeviceInfo().ControlExt);
            Assert.True(File.Exists(file));
            Assert.Contains(Properties.MessageBoxes.Saved, saved);

            // Both values are changed so the reopen can be seen to bring back the saved ones.
            nameBox.Text = "changed";
            form.ParameterStore.SetStepP(1, 1, 45.6f);
            // No to discarding the changed settings: they are saved first, as "kept".
            var open = Answer<ReadControlDialog>(o =>
            {
                Select(o, file);
                Press(o, "OpenButton");
            });
            var keep = Answer<WriteControlDialog>(o =>
            {
                Select(o, work.FullName);
                Type(o, "FileBox", "kept");
                Press(o, "SaveButton");
            });
            // The pattern save dialog that also opens is cancelled, so only the control settings
            // are written as "kept".
            Click("OpenControlMenu", o => UiDriver.TextOf(o) == Properties.MessageBoxes.DiscardSettings ? UiDriver.Close(o, DialogResult.No)
                : o is WritePatternDialog ? UiDriver.Close(o, DialogResult.Cancel) : o is WriteControlDialog ? keep(o) : open(o));

            var kept = new ParameterStore();
            // The kept file holds the changed value, while the form now shows the values read from
            // run.
            new ControlReader().Read(file.Replace("run.", "kept."), kept);
            Assert.Equal((float?)45.6f, kept.GetStepP(1, 1));
            Assert.Equal("saved", nameBox.Text);
            Assert.Equal("saved", form.ParameterStore.ControlFileInfo.PCSideInfo.SettingName);
            Assert.Equal((float?)12.3f, form.ParameterStore.GetStepP(1, 1));

            // A file that fails to read while the model's initial control file is missing: the
            // window's edits are still taken and the wait cursor goes.
            var initial = new Paths().GetInitialFile(form.SelectedDeviceType.GetDeviceInfo().InitializeControlFileName);
            // The move back sits in finally, so the initial file returns even when the click
            // throws.
            File.Move(initial, initial + ".hidden");
            try
            {
                Click("OpenControlMenu", Answer<ReadControlDialog>(o =>
                {
                    Select(o, file);
                    // The file is damaged only after its node has been selected, so the read
                    // itself is what fails.
                    File.WriteAllText(file, "damaged\n");
                    Press(o, "OpenButton");
                }));
            }
            finally
            {
                File.Move(initial + ".hidden", initial);
            }
            nameBox.Text = "edited";
            // The name box still updates the store after the failed read.
            Assert.Equal("edited", form.ParameterStore.ControlFileInfo.PCSideInfo.SettingName);
            Assert.Equal(Cursors.Default, form.Cursor);
        }

        [Fact]
        public void PatternsSavedFromTheMenuAreOpenedAgainAndADamagedFileGetsTheInitialData()
        {
            AddStep(1, 30f, 60);
            AddStep(2, 45f, 120);
            Click("SavePatternMenu", Answer<WritePatternDialog>(o =>
            {
                Select(o, work.FullName);
                Type(o, "FileBox", "run");
                Press(o, "SaveButton");
            }));
            var pat = Path.Combine(work.FullName, "run", "PAT");
            // The folder named in FileBox gets a PAT subfolder holding exactly one file per
            // pattern with steps: patterns 1 and 2 here.
            Assert.Equal(new[] { "ALL_PAT_001.dp1", "ALL_PAT_002.dp1" }, Directory.GetFiles(pat).Select(Path.GetFileName).OrderBy(o => o));

            // Both patterns are changed so the open can be seen restoring them from the files.
            form.ParameterStore.SetStepSv(1, 1, 10f).SetUsedSteps(2, 0);
            Func<Form, bool> open = Answer<ReadPatternDialog>(o =>
            {
                // The named folder is selected, not its PAT subfolder.
                Select(o, Path.Combine(work.FullName, "run"));
                Press(o, "OpenButton");
            });
            Assert.DoesNotContain(Click("OpenPatternMenu", open), o => o.StartsWith(Properties.MessageBoxes.NotReadPatternFile));
            Assert.Equal(30f, form.ParameterStore.GetStepSv(1, 1));
            Assert.Equal(1, form.ParameterStore.GetUsedSteps(2));
            Assert.Equal(45f, form.ParameterStore.GetStepSv(2, 1));
            Assert.Equal(120, form.ParameterStore.GetStepTime(2, 1));

            File.WriteAllText(Path.Combine(pat, "ALL_PAT_002.dp1"), "damaged\n");
            var texts = Click("OpenPatternMenu", open);
            var initial = new ParameterStore();
            // The device's initial pattern file, read into pattern 1 of a fresh store, gives the
            // values a damaged pattern should get.
            new PatternReader().ReadWithoutMetaInfo(1, new Paths().GetInitialFile(form.SelectedDeviceType.GetDeviceInfo().InitializePatternFileName), initial);
            // The message names the failing pattern number at its end.
            Assert.Contains(texts, o => o.StartsWith(Properties.MessageBoxes.NotReadPatternFile) && o.TrimEnd().EndsWith("2"));
            // Pattern 1 still comes from its file; only pattern 2 falls back to the initial data.
            Assert.Equal(30f, form.ParameterStore.GetStepSv(1, 1));
            Assert.Equal(initial.GetUsedSteps(1), form.ParameterStore.GetUsedSteps(2));
            Assert.Equal(initial.GetStartSv(1), form.ParameterStore.GetStartSv(2));
        }

        [Fact]
        public void AControlFileNeedsAFolderAndAName()
        {
            var texts = Click("SaveControlMenu", Answer<WriteControlDialog>(o =>
            {
                // With no node selected, the first press must ask for a folder; the second press
                // has a folder but no file name.
                Field<TreeView>(o, "SelectView").SelectedNode = null;
                Press(o, "SaveButton");
                Select(o, work.FullName);
                Press(o, "SaveButton");
                UiDriver.Close(o, DialogResult.Cancel);
            }));

            // The first answered text is the dialog's own, so it is skipped.
            Assert.Equal(new[] { Properties.MessageBoxes.FolderOrFileSelectionRequest, Properties.MessageBoxes.FileNameInputRequest }, texts.Skip(1));
            Assert.False(Directory.Exists(Path.Combine(work.FullName, "SET")));
        }

        [Fact]
        public void PatternsAreSavedOnlyUnderANewNamedFolderAndWithClosedStepRepeats()
        {
            // A repeat of 0 on pattern 3 fails the step repeat check on the first press.
            AddStep(3, 30f, 60);
            form.ParameterStore.SetStepRepeat(3, 1, 0);
            // An existing folder named "old" makes the last press hit the same-folder check.
            work.CreateSubdirectory("old");
            var texts = Click("SavePatternMenu", Answer<WritePatternDialog>(o =>
            {
                Select(o, work.Parent.FullName);
                Press(o, "SaveButton");
                // Repeats of 255 and null pass the repeat check, so these two presses stop at the
                // missing folder name instead.
                form.ParameterStore.SetStepRepeat(3, 1, 255);
                Press(o, "SaveButton");
                form.ParameterStore.SetStepRepeat(3, 1, null);
                Press(o, "SaveButton");
                Select(o, work.FullName);
                Type(o, "FileBox", "old");
                Press(o, "SaveButton");
                UiDriver.Close(o, DialogResult.Cancel);
            }));

            Assert.StartsWith(Properties.MessageBoxes.StepRepeatRuleError, texts[1]);
            Assert.EndsWith("3", texts[1].TrimEnd());
            Assert.Equal(new[] { Properties.MessageBoxes.NotSetFolderName, Properties.MessageBoxes.NotSetFolderName, Properties.MessageBoxes.SameFolder }, texts.Skip(2));
            // No PAT folder was written anywhere.
            Assert.Empty(work.GetDirectories("PAT", SearchOption.AllDirectories));
            Assert.False(Directory.Exists(Path.Combine(work.Parent.FullName, "PAT")));
        }

        [Fact]
        public void PatternsAreOpenedOnlyFromAFolderWithAPATFolder()
        {
            var before = form.ParameterStore.GetUsedSteps(1);
            var texts = Click("OpenPatternMenu", Answer<ReadPatternDialog>(o =>
            {
                // The Data folder has no PAT subfolder.
                Select(o, work.Parent.FullName);
                Press(o, "OpenButton");
                UiDriver.Close(o, DialogResult.Cancel);
            }));

            Assert.Equal(Properties.MessageBoxes.PATFolderNotExist, texts[1]);
            Assert.Equal(before, form.ParameterStore.GetUsedSteps(1));
        }

        [Fact]
        public void WithoutADataFolderTheProgramAsksForOneAndKeepsItInDataFolderXml()
        {
            // A data folder that does not exist makes the program ask for one before the save
            // dialog opens.
            Paths.SetDataFolder(Path.Combine(work.FullName, "missing"));
            var chosen = Path.Combine(work.FullName, "chosen");
            // A plain file named "file" means the first folder typed, which lies under it, cannot
            // be created.
            File.WriteAllText(Path.Combine(work.FullName, "file"), string.Empty);
            var answer = Answer<DataFolderSettingDialog>(o =>
            {
                Type(o, "FolderBox", Path.Combine(work.FullName, "file", "sub"));
                Press(o, "OKButton");
                Type(o, "FolderBox", chosen);
                Press(o, "OKButton");
            });
            // The save dialog that opens once a data folder is set is cancelled.
            var texts = Click("SaveControlMenu", o => o is WriteControlDialog ? UiDriver.Close(o, DialogResult.Cancel) : answer(o));

            // The first text is the message shown before the dialog, the second is the dialog's
            // own, and the third comes from the first OK.
            Assert.Equal(Properties.MessageBoxes.FolderSelect, texts[0]);
            Assert.Equal(Properties.MessageBoxes.SettingFailed, texts[2]);
            Assert.True(Directory.Exists(chosen));
            var kept = XmlFileSerialization.FromXmlFile<DataFolderConfig>(null, new Paths().DataFolderFile.FullName, null);
            Assert.Equal(chosen, kept.Path);
        }
    }
}
