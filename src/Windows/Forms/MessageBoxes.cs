/*
 * Wraps System.Windows.Forms.MessageBox so each dialog the application shows uses ApplicationName
 * as its caption and a fixed button and icon set. Most methods take their text from
 * Properties.MessageBoxes resources. ShowError, ShowWarning, ShowInformation and the OK/Cancel
 * confirms take caller text instead. Confirm methods turn the dialog result into a bool that is
 * true only for Yes or OK, while ShowChangeDeviceType returns the raw DialogResult because it
 * offers three choices. Two pattern-number methods build a multi-line message from a header, a
 * label and a comma-joined number list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using MileNix.Linq;
using MileNix.Properties;

namespace MileNix.Windows.Forms
{
    /// <summary>
    /// Holds no state but the caption, so one instance can show any number of dialogs.
    /// </summary>
    public class MessageBoxes
    {
        /// <summary>
        /// Chains to the other constructor, so the caption stays empty until ApplicationName is
        /// assigned.
        /// </summary>
        public MessageBoxes()
            : this(string.Empty)
        { }

        public MessageBoxes(string applicationName)
        {
            ApplicationName = applicationName;
        }

        /// <summary>
        /// Read at every Show call, so a change here affects each dialog shown afterwards.
        /// </summary>
        public string ApplicationName { get; set; }

        public void ShowError(IWin32Window owner, string message)
        {
            MessageBox.Show(owner, message, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ShowWarning(IWin32Window owner, string message)
        {
            MessageBox.Show(owner, message, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowInformation(IWin32Window owner, string message)
        {
            MessageBox.Show(owner, message, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Passes a null owner, so the box is not tied to any window; the same holds for
        /// ShowProcessAlreadyExist.
        /// </summary>
        public void ShowFatalError()
        {
            MessageBox.Show(null, Properties.MessageBoxes.FatalError, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ShowProcessAlreadyExist()
        {
            MessageBox.Show(null, Properties.MessageBoxes.ProcessAlreadyExist, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Owner defaults to null, so callers may omit it; the result is true only when the user
        /// picks Yes.
        /// </summary>
        public bool ShowExitConfirm(IWin32Window owner = null)
        {
            return MessageBox.Show(owner, Properties.MessageBoxes.ExitConfirm, ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// True only for OK; Cancel or any other result gives false.
        /// </summary>
        public bool ShowConfirmByOKCancel(IWin32Window owner, string message)
        {
            return MessageBox.Show(owner, message, ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        /// <summary>
        /// Lets the caller choose which button starts focused, so pressing Enter picks that button.
        /// </summary>
        public bool ShowConfirmByOKCancel(IWin32Window owner, string message, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, message, ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, defaultButton) == DialogResult.OK;
        }

        public bool ShowControlClearConfirm(IWin32Window owner)
        {
            return MessageBox.Show(owner, Properties.MessageBoxes.ControlClear, ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        /// <summary>
        /// num is inserted by string.Format, so it appears only where the PatternClear text places
        /// a {0} placeholder.
        /// </summary>
        public bool ShowPatternClearConfirm(IWin32Window owner, int num)
        {
            return MessageBox.Show(owner, string.Format(Properties.MessageBoxes.PatternClear, num), ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        /// <summary>
        /// defaultButton decides which button Enter selects; the result is true only for OK.
        /// </summary>
        public bool ShowCopyConfirm(IWin32Window owner, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, Properties.MessageBoxes.PatternCopy, ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, defaultButton) == DialogResult.OK;
        }

        public void ShowCopyCompleted(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.CopyCompleted, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void ShowInvalidNumberSpecification(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.InvalidNumberSpecification, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowExported(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.Exported, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void ShowExportFailed(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.ExportFailed, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowPrinted(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.Printed, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void ShowPrintFailed(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.PrintFailed, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowSameFolder(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.SameFolder, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowFolderSelectionRequest(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.FolderSelect, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowFileSelectionRequest(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.FileSelect, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowFolderOrFileSelectionRequest(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.FolderOrFileSelectionRequest, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowFileNameInputRequest(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.FileNameInputRequest, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowReportSelectionRequest(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.ReportSelectionRequest, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void ShowNotUsedPattern(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.NotUsedPattern, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Builds the text as header, blank lines, the pattern-number label, then the list, each
        /// ended by AppendLine.
        /// </summary>
        public void ShowNotReadPatternFile(IWin32Window owner, List<int> nums)
        {
            var builder = new StringBuilder();

            builder.AppendLine(Properties.MessageBoxes.NotReadPatternFile);
            // AppendLine of Environment.NewLine writes two line breaks, leaving two blank lines
            // between header and label.
            builder.AppendLine(Environment.NewLine);
            builder.AppendLine(Properties.MessageBoxes.PatternNo);
            // Numbers are joined with ", ", so a list of 1, 4 and 7 shows "1, 4, 7"; an empty list
            // leaves an empty line, and a null list makes string.Join throw ArgumentNullException.
            builder.AppendLine(string.Join(", ", nums));

            MessageBox.Show(owner, builder.ToString(), ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowNotReadControlFile(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.NotReadControlFile, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowRebootRequestByLanguageSelection(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.RebootRequestByLanguageSelection, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void ShowFileSaved(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.Saved, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void ShowReverseUpperLower(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.NotSettingLH, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowReverseZeroSapn(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.NotSettingZeroSpan, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowNotSetFolderName(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.NotSetFolderName, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Same layout as ShowNotReadPatternFile, with a different header; any IEnumerable works
        /// because string.Join enumerates it once.
        /// </summary>
        public void ShowStepRepeatRuleError(IWin32Window owner, IEnumerable<int> patternNumbers)
        {
            var builder = new StringBuilder();

            builder.AppendLine(Properties.MessageBoxes.StepRepeatRuleError);
            builder.AppendLine(Environment.NewLine);
            builder.AppendLine(Properties.MessageBoxes.PatternNo);
            builder.AppendLine(string.Join(", ", patternNumbers));

            MessageBox.Show(owner, builder.ToString(), ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowSettingFailed(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.SettingFailed, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowCanceled(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.Canceled, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns the DialogResult unchanged so the caller can tell Yes, No and Cancel apart; a
        /// bool could not carry all three.
        /// </summary>
        public DialogResult ShowChangeDeviceType(IWin32Window owner)
        {
            return MessageBox.Show(owner, Properties.MessageBoxes.DeviceChange, ApplicationName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// True only for Yes, so any other result leaves the settings in place as far as this
        /// method decides.
        /// </summary>
        public bool ShowDiscardSettings(IWin32Window owner)
        {
            return MessageBox.Show(owner, Properties.MessageBoxes.DiscardSettings, ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public void ShowPATFolderNotExist(IWin32Window owner)
        {
            MessageBox.Show(owner, Properties.MessageBoxes.PATFolderNotExist, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
