/*
 * Turns a device-specific spreadsheet template into a filled report workbook and a print document.
 * Genarate copies the template to the report path once. It then either fills the "@" placeholders
 * (the Control report) or trims sheets, fills the "@@" placeholders and rescales the charts
 * (pattern reports), and saves the result. Each placeholder's text is split into a key and integer
 * arguments. GetReplacementText then uses reflection to invoke the private method that
 * BuildReplacer registered for that key in the static Replacers map. GetWorkbook and GetDocument
 * open the saved file, and GetDocument keeps its PrintDocument until DestroyDocument disposes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using MileNix.IO;
using MileNix.Linq;
using MileNix.Reflection;
using MileNix.Settings;
using MileNix.SSG;
using MileNix.Text;
using SpreadsheetGear;
using SpreadsheetGear.Drawing.Printing;

namespace MileNix.Drawing.Print
{
    /// <summary>
    /// Builds one report workbook from a device-specific template and fills it from Store. The
    /// report file is kept on disk after it is generated and reused until Delete removes it.
    /// </summary>
    public class ReportGenerator
    {
        /// <summary>
        /// Starts as a Control report for DP1000G with no Store and a fresh Paths and ReportConfig.
        /// Callers set ReportID, DeviceType and Store before the first Genarate, because an
        /// existing report file is not refilled later.
        /// </summary>
        public ReportGenerator()
        {
            // Replacers must be filled before GetReplacementText looks up a placeholder.
            // BuildReplacer returns at once after the first fill, so calling it from every
            // constructor costs little.
            ReportGenerator.BuildReplacer();
            this.ReportID = ReportID.Control;
            this.DeviceType = DeviceType.DP1000G;
            // Paths is private and only set here, so all template and report locations come from
            // this default instance.
            this.Paths = new Paths();
            Config = new ReportConfig();
        }

        /// <summary>
        /// Changing ReportID points GetFileInfo, Genarate and Delete at a different report file. A
        /// PrintDocument already cached by GetDocument is not rebuilt by the change; only its name
        /// follows.
        /// </summary>
        public ReportID ReportID { get; set; }
        /// <summary>
        /// Chooses which template Genarate copies. It is also passed as the device argument to
        /// every replacer, and most of them use it to pick decimal formats.
        /// </summary>
        public DeviceType DeviceType { get; set; }
        /// <summary>
        /// Store may be null. Placeholders are then left as they stand in the copied template.
        /// </summary>
        public ParameterStore Store { get; set; }
        /// <summary>
        /// Only GeneratePattern reads this, for ChartSvMax and ChartSvMin, which set the value-axis
        /// range of every chart.
        /// </summary>
        public ReportConfig Config { get; set; }

        /// <summary>
        /// Resolves where the template and the generated report file live for each ReportID.
        /// </summary>
        private Paths Paths { get; set; }

        /// <summary>
        /// Returns the report file location without creating the file. GetDocument uses it to name
        /// the print job.
        /// </summary>
        public FileInfo GetFileInfo()
        {
            return this.Paths.GetReportFile(this.ReportID);
        }

        /// <summary>
        /// Returns the existing report file untouched if it is already there. Settings changed
        /// after that point only reach the report after Delete has removed the file.
        /// </summary>
        public FileInfo Genarate()
        {
            // The report path is looked up by ReportID alone. DeviceType only decides which
            // template is copied below when the file is missing.
            var file = Paths.GetReportFile(this.ReportID);

            // The FileInfo is read before the copy. Its Exists state is not refreshed afterwards,
            // but only FullName is used from here on.
            if(file.Exists)
                return file;

            //Excel帳票ファイル未生成の場合は、ベースファイルからコピー
            Paths.CopyToReportFile(this.DeviceType, this.ReportID);

            // The Control report fills "@" cells with no pattern number. Every other ReportID is
            // treated as a pattern report, and its int value is the pattern number.
            if(this.ReportID == ReportID.Control) {
                // The Control report skips sheet trimming and chart scaling, so its template keeps
                // every sheet it was copied with.
                this.GenerateControl(file);
                return file;
            }
            this.GeneratePattern(file);
            return file;
        }

        /// <summary>
        /// Opens the generated report, first creating it if needed. The caller owns the returned
        /// workbook and must close it.
        /// </summary>
        public IWorkbook GetWorkbook()
        {
            // Genarate runs first, so a missing report is created and filled before it is opened,
            // and an existing one is opened as is. Each call opens a new workbook on the file.
            return Factory.GetWorkbook(this.Genarate().FullName);
        }

        /// <summary>
        /// Replaces every cell whose text matches "@" with its formatted value, then saves the
        /// copied file in place.
        /// </summary>
        private void GenerateControl(FileInfo file)
        {
            // Declared before the try so that the finally block can reach it.
            IWorkbook workbook = null;
            try {
                // Opens the copied report file, not the template, so the fills below never change
                // the template itself.
                workbook = Factory.GetWorkbook(file.FullName);
                // Cells from all worksheets are gathered in one sequence. The replacer key comes
                // from each cell's own text, so the sheet a placeholder sits on does not matter.
                workbook.Worksheets
                    .Enumerate()
                    .SelectMany(s => s.FindCells("@"))
                    .ForEach(o => {
                        // A failure on one cell is only traced, so the remaining placeholders are
                        // still filled. The failed cell keeps its placeholder text.
                        try {
                            // The cell text is the placeholder, for example "@M4Manual:2" calls
                            // GetManualOutputLimit with ch 2. An unknown key or a null Store
                            // returns the text unchanged, and that text is written back as the
                            // value.
                            string replacement = this.GetReplacementText(o.Text, this.ReportID);
                            // An empty result clears the cell rather than writing an empty string,
                            // so the cell ends up with no value.
                            if(string.IsNullOrEmpty(replacement))
                                o.ClearValue();
                            else
                                o.Value = replacement;
                        } catch(Exception e) {
                            // Trace output is the only record of a failed cell. Genarate still
                            // returns the file normally, so a partly filled report is cached like
                            // a complete one.
                            System.Diagnostics.Trace.WriteLine(e);
                        }
                    });
                // Saving overwrites the copied report file. Later calls reuse that saved file
                // without filling it again.
                workbook.Save();
            } finally {
                // The saved file stays on disk for GetWorkbook and GetDocument to open.
                workbook.Close();
            }
        }

        /// <summary>
        /// Fills a pattern report. Surplus sheets are trimmed first, then the "@@" cells are
        /// filled, then every chart's value axis is fixed to the configured SV range.
        /// </summary>
        private void GeneratePattern(FileInfo file)
        {
            // On pattern reports the ReportID value doubles as the pattern number passed to the
            // "@@" replacers.
            int page = (this.ReportID).ToInt32();

            // A null step count, for example an unknown pattern, is treated as zero steps.
            var pulsePoints= Store?.GetUsedSteps(page) ?? 0;
            // The step count is turned into the number of sheets to keep, in groups of 19 steps
            // per sheet.
            var userSheets = pulsePoints.Divide(19, q => q + 1);

            IWorkbook workbook = null;
            try {
                // The step count above is read from Store before the file is opened, so the sheet
                // count is fixed before any sheet is touched.
                workbook = Factory.GetWorkbook(file.FullName);

                // Sheets are removed before the placeholders are filled, so dropped sheets are
                // never evaluated. Math.Max keeps at least sheet 0 even with zero steps. For
                // example, userSheets 3 keeps indices 0 to 2, and userSheets 0 keeps index 0 only.
                workbook.Sheets.Remove(o => o.Index > Math.Max(userSheets - 1, 0));

                workbook.Worksheets.Enumerate()
                    .SelectMany(o => o.FindCells("@@"))
                    .ForEach(o => {
                        // As in GenerateControl, one bad cell is traced and skipped so that the
                        // remaining cells still get filled.
                        try {
                            // The pattern number comes from ReportID, not from the cell, so the
                            // same template text fills each pattern's own values. For example,
                            // "@@Name" on pattern 2 reads PatternFileInfos[2].
                            var replacement = this.GetReplacementText(o.Text, this.ReportID);
                            if(string.IsNullOrEmpty(replacement))
                                o.ClearValue();
                            else
                                o.Value = replacement;
                        } catch(Exception e) {
                            // A text argument that is not a number, such as "@@Sv:x", makes
                            // int.Parse throw. That exception ends here and leaves the cell's
                            // placeholder text in place.
                            System.Diagnostics.Trace.WriteLine(e);
                        }
                    });

                // Charts on the remaining sheets get a fixed value-axis range, so every pattern
                // prints on the same scale instead of one fitted to its own data.
                workbook.Worksheets.Enumerate()
                    .SelectMany(s => s.EnumerateChart())
                    .ForEach(chart => {
                        // Auto maximum has to be switched off, otherwise the maximum set on the
                        // next line would not hold.
                        chart.Axes[SpreadsheetGear.Charts.AxisType.Value].MaximumScaleIsAuto = false;
                        // ChartSvMax and ChartSvMin are converted to double for the axis. The same
                        // pair applies to every chart left in the workbook, whatever its sheet.
                        chart.Axes[SpreadsheetGear.Charts.AxisType.Value].MaximumScale = this.Config.ChartSvMax.ToDouble();
                        chart.Axes[SpreadsheetGear.Charts.AxisType.Value].MinimumScale = this.Config.ChartSvMin.ToDouble();
                        // Custom crossing makes the category axis cross at the axis value rather
                        // than at the automatic position.
                        chart.Axes[SpreadsheetGear.Charts.AxisType.Value].Crosses = SpreadsheetGear.Charts.AxisCrosses.Custom;
                    });

                // The save comes after trimming, filling and scaling, so all three persist in the
                // cached report file.
                workbook.Save();
            } finally {
                workbook.Close();
            }
        }

        /// <summary>
        /// Removes the cached report, so the next Genarate copies the template again and refills it
        /// with the current settings.
        /// </summary>
        public void Delete()
        {
            // Only the file for the current ReportID is removed, and reports of other IDs stay
            // cached. The cached PrintDocument is untouched, so DestroyDocument is also needed
            // before a fresh print.
            Paths.GetReportFile(this.ReportID).Delete();
        }

        /// <summary>
        /// Resolves one placeholder to display text. It looks the key up in Replacers and invokes
        /// the registered method with arguments built from Store, DeviceType, the pattern number
        /// and the numbers in the text. When there is no Store or the key is unknown, the source
        /// text comes back unchanged.
        /// </summary>
        private string GetReplacementText(string source, ReportID id)
        {
            // Checked first, because every replacer reads from the store it is given.
            if(Store == null)
                return source;

            // Whitespace is removed before splitting, so "@M3SP : 1 : 2" resolves the same way as
            // "@M3SP:1:2".
            var tokens = source
                .RemoveWhiteSpace()
                .Split(':');
            // The key must match exactly, including its "@" or "@@" prefix. That is how "@Date"
            // and "@@Date" reach different GetDate overloads.
            if(!Replacers.ContainsKey(tokens[0]))
                return source;
            // Text tokens after the third are dropped when the arguments are built below, so
            // "@M3SP:1:2:9" acts like "@M3SP:1:2".
            var method = Replacers[tokens[0]];
            // Arguments are passed by position: store, device, then the pattern number on pattern
            // reports only, then up to two ints taken from the text. For example, "@@Sv:5" on
            // pattern 3 becomes (store, device, 3, 5), and "@M3SP:1:2" on the Control report
            // becomes (store, device, 1, 2).
            var parameters = new object[0]
                .Concat(Store
                    .ToEnumerable()
                    .Cast<object>()
                    .Concat(this.DeviceType
                        .ToEnumerable()
                        .Select(o => (object)o)))
                .ConcatIf(id != ReportID.Control, id
                    .ToInt32()
                    .ToEnumerable()
                    .Select(o => (object)o))
                .Concat(tokens
                    .Skip(1)
                    .Take(2)
                    .Select(o => (object)int.Parse(o)))
                .ToArray();
            // The argument count has to match the target method's signature, or Invoke throws. The
            // cell loop catches that exception too.
            return (string)method.Invoke(this, parameters);
        }

        /// <summary>
        /// Cached print document. It is reused until DestroyDocument disposes it.
        /// </summary>
        private PrintDocument Document { get; set; }

        /// <summary>
        /// Returns the cached document if there is one, refreshing only its name. Otherwise it
        /// generates the report and builds a new document. Any failure here returns null rather
        /// than throwing.
        /// </summary>
        public PrintDocument GetDocument()
        {
            // Once a document exists, later changes to Store, DeviceType or the report file do not
            // reach it. Only its name follows the current ReportID.
            if(this.Document != null) {
                // The name is set on every call, taken from the current ReportID's file name
                // without its extension.
                this.Document.DocumentName = System.IO.Path.GetFileNameWithoutExtension(this.GetFileInfo().Name);
                return this.Document;
            }

            // Generation and document creation both sit inside this try, so failures such as a
            // missing template or an unreadable file yield null. Callers have to check for null
            // before printing.
            try {
                // On the first call this may copy and fill the report. An existing report file is
                // reused as it stands.
                var file = this.Genarate();
                // Stored before returning, so the next call takes the cached branch above instead
                // of opening the file again.
                this.Document = this.CreateDocument(file);
                this.Document.DocumentName = System.IO.Path.GetFileNameWithoutExtension(this.GetFileInfo().Name);
                return this.Document;
            } catch(Exception) {
                // The exception is discarded without tracing, unlike the per-cell failures during
                // filling.
                return null;
            }
        }

        /// <summary>
        /// Wraps every sheet of the generated workbook as a printable page source, in sheet order.
        /// </summary>
        private PrintDocument CreateDocument(FileInfo file)
        {
            // Every sheet is cast to IPrintable. A sheet that does not implement it makes the cast
            // throw, which GetDocument turns into a null result.
            var document = Factory.GetWorkbook(file.FullName).Sheets
                .Cast<SpreadsheetGear.IPrintable>()
                .ToList()
                .Pipe(o => new WorkbookPrintDocument(o));
            return document;
        }

        /// <summary>
        /// Disposes the cached document and clears it, so the next GetDocument builds a fresh one.
        /// Calling this with no document is a no-op.
        /// </summary>
        public void DestroyDocument()
        {
            if(this.Document == null) {
                return;
            }
            // Disposed before the reference is cleared, so the old document's print resources are
            // released.
            this.Document.Dispose();
            // Clearing the reference makes the next GetDocument generate or reuse the report file
            // and build a new document.
            this.Document = null;
        }

        /// <summary>
        /// Holds the store, device and pattern number together. The defaults are no store, the
        /// DP1000G device and pattern 0.
        /// </summary>
        public class ReplaceContext
        {
            public ReplaceContext()
            {
                this.Store = null;
                this.Device = DeviceType.DP1000G;
                this.Pattern = 0;
            }

            public ParameterStore Store { get; set; }
            public DeviceType Device { get; set; }
            public int Pattern { get; set; }
        }

        #region Replace-

        /// <summary>
        /// Maps each placeholder key to the private instance method that formats it. The map is
        /// static, so all instances share it.
        /// </summary>
        public static Dictionary<string, MethodInfo> Replacers { get; private set; }

        /// <summary>
        /// Runs before any instance constructor, so Replacers already exists, empty, when the first
        /// constructor calls BuildReplacer.
        /// </summary>
        static ReportGenerator()
        {
            Replacers = new Dictionary<string,MethodInfo>();
        }

        /// <summary>
        /// Scans the private instance methods for ReportReplacement attributes and registers each
        /// key found. It does nothing once the map holds any entry.
        /// </summary>
        public static void BuildReplacer()
        {
            // A map that is already filled is left alone, so the attributes are scanned once for
            // the type, however many instances are built.
            if(Replacers.Any())
                return;

            // Only non-public instance methods are scanned, so a public or static method carrying
            // the attribute is never registered. A method with several attributes is registered
            // under each Target.
            typeof(ReportGenerator)
                .GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .SelectMany(o => o.GetCustomAttributes<ReportReplacementAttribute>(false), (f, s) => new {
                    Key = s.Target,
                    Method = f
                })
                .ForEach(o => {
                    // If two methods declare the same key, the one enumerated later replaces the
                    // earlier entry. Overloads with the same name stay distinct because their keys
                    // differ.
                    Replacers[o.Key] = o.Method;
                });
        }

        #region Common
        #region Device

        [ReportReplacement("@Date")]
        private string GetDate(ParameterStore store, DeviceType device) 
        {
            // The Japanese UI uses the long date pattern. Other cultures use the resource format.
            // Only the date part is printed.
            if(CultureInfo.CurrentUICulture.Name == "ja") {
                // Reached only when the UI culture name is exactly "ja", so a specific culture
                // such as "ja-JP" takes the resource format below. The long date follows
                // CurrentCulture, which can differ from the UI culture tested above.
                return DateTime.Now.Date.ToLongDateString();
            }
            // The format string comes from the localized resources, so its layout follows the
            // resource set chosen for the UI culture.
            return DateTime.Now.Date.ToString(Properties.ReportItemName.DateFormat);
        }

        [ReportReplacement("@Name")]
        private string GetControlName(ParameterStore store, DeviceType device) 
        {
            // With no control file loaded, the name cell is cleared.
            if(store.ControlFileInfo == null)
                return string.Empty;
            // A missing setting name gives an empty string, which the cell loop turns into a
            // cleared cell.
            return store.ControlFileInfo.PCSideInfo.SettingName ?? string.Empty;
        }
        #endregion

        #region Event(a)
        //イベント（A）関連のもの
        [ReportReplacement("@M1PgConst")]
        private string GetConstProgSwitching(ParameterStore store, DeviceType device)
        {
            // Nullable store values follow one pattern in this file. An unset value returns an
            // empty string, which clears the cell, and a set value is converted to its display
            // enum and shown by its display text.
            var value = store.GetConstProgSwitching();
            if(value.HasValue == false)
                return string.Empty;
            return value.Value.ToAdjustmentForm().GetDisplayText();
        }
        [ReportReplacement("@M1TurnOn")]
        private string GetActionWhenThePowerSwitchIsTurnedOn(ParameterStore store, DeviceType device)
        {
            var value = store.GetActionWhenThePowerSwitchIsTurnedOn();
            if(value.HasValue == false)
                return string.Empty;
            return value.Value.ToRecoveryOperation().GetDisplayText();
        }

        [ReportReplacement("@M1PGDrv")]
        private string GetProgramDriveType(ParameterStore store, DeviceType device)
        {
            var value = store.GetProgramDriveType();
            if(value.HasValue == false)
                return string.Empty;
            return value.Value.ToDriveMethod().GetDisplayText();
        }

        [ReportReplacement("@M1PatSel")]
        private string GetPatternSelectionType(ParameterStore store, DeviceType device)
        {
            var value = store.GetPatternSelectionType();
            if(value.HasValue == false)
                return string.Empty;
            return value.Value.ToPatternSelectionMethod().GetDisplayText();
        }

        /// <summary>
        /// Unlike the methods above, the store value is cast straight to the display enum instead
        /// of going through a To... converter.
        /// </summary>
        [ReportReplacement("@M1SWType")]
        private string Get2InputsChangeInputChangeType(ParameterStore store, DeviceType device)
        {
            // Store values are cast to the nullable display enum. A null cast result clears the
            // cell.
            var value = (InputSwitchingMethod?)store.Get2InputsChangeInputChangeType();
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        [ReportReplacement("@M1Bumpless")]
        private string Get2InputsChangeBumpless(ParameterStore store, DeviceType device)
        {
            var value = (Bmpless?)store.Get2InputsChangeBumpless();
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        [ReportReplacement("@M1SWPoint")]
        private string Get2InputsChangeChangeSV(ParameterStore store, DeviceType device)
        {
            // Each numeric value is formatted with the decimal places that the decimal context
            // gives for that field and device.
            var context = store.ToDecimalContxt(device);
            return store.Get2InputsChangeChangeSV().ToString(context.TwoInputsChangeChangeSV.ToDecimalFormat());
        }

        [ReportReplacement("@M1SWDB")]
        private string Get2InputsChangeDedBand(ParameterStore store, DeviceType device)
        {
            var context = store.ToDecimalContxt(device);
            return store.Get2InputsChangeDedBand().ToString(context.TwoInputsChangeDedBand.ToDecimalFormat());
        }

        /// <summary>
        /// The PV variation limit is formatted with its own TwoInputsChangePVVariationLimit decimal
        /// field from the device context.
        /// </summary>
        [ReportReplacement("@M1PvVaLim")]
        private string Get2InputsChangePVVariationLimit(ParameterStore store, DeviceType device)
        {
            var context = store.ToDecimalContxt(device);
            return store.Get2InputsChangePVVariationLimit().ToString(context.TwoInputsChangePVVariationLimit.ToDecimalFormat());
        }

        /// <summary>
        /// The error range is formatted with the TwoInputsChangeRangeOfError decimal field, chosen
        /// per device.
        /// </summary>
        [ReportReplacement("@M1SWErrVal")]
        private string Get2InputsChangeRangeOfError(ParameterStore store, DeviceType device)
        {
            var context = store.ToDecimalContxt(device);
            return store.Get2InputsChangeRangeOfError().ToString(context.TwoInputsChangeRangeOfError.ToDecimalFormat());
        }

        /// <summary>
        /// Cast directly to AbnormalOperation. An unset action clears the cell instead of printing
        /// a default.
        /// </summary>
        [ReportReplacement("@M1SWErrAct")]
        private string Get2InputsChangeActionInError(ParameterStore store, DeviceType device)
        {
            var value = (AbnormalOperation?)store.Get2InputsChangeActionInError();
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        /// <summary>
        /// Cast directly to ProgramPVStart, with the usual empty result for an unset value.
        /// </summary>
        [ReportReplacement("@M1SWPvStart")]
        private string Get2InputsChangePVStart(ParameterStore store, DeviceType device)
        {
            var value = (ProgramPVStart?)store.Get2InputsChangePVStart();
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }
        #endregion

        #region Event(b)
        [ReportReplacement("@M3AT2Dir")]
        private string GetAT2StartDirection(ParameterStore store, DeviceType device)
        {
            var value = store.GetAT2StartDirection();
            if(value == null)
                return string.Empty;
            return value.Value.ToATStartDirection().GetDisplayText();
        }

        [ReportReplacement("@M3AT2P")]
        private string GetAT2OnOff(ParameterStore store, DeviceType device, int number)
        {
            var value = store.GetAT2OnOff(number);
            if(value == null)
                return string.Empty;
            return value.Value.ToATPoint().GetDisplayText();
        }

        [ReportReplacement("@M3AT2Sv")]
        private string GetAT2Sv(ParameterStore store, DeviceType device, int number)
        {
            // This uses the DeviceType property instead of the device argument. The two are equal,
            // because GetReplacementText passes DeviceType as the device argument.
            var context = store.ToDecimalContxt(this.DeviceType);
            return store.GetAT2Sv(number).ToString(context.ATSv.ToDecimalFormat());
        }

        /// <summary>
        /// AT3 direction, read and shown the same way as the AT2 direction.
        /// </summary>
        [ReportReplacement("@M3AT3Dir")]
        private string GetAT3StartDirection(ParameterStore store, DeviceType device)
        {
            var value = store.GetAT3StartDirection();
            if(value == null)
                return string.Empty;
            return value.Value.ToATStartDirection().GetDisplayText();
        }

        [ReportReplacement("@M3AT3P")]
        private string GetAT3OnOff(ParameterStore store, DeviceType device, int number)
        {
            var value = store.GetAT3OnOff(number);
            if(value == null)
                return string.Empty;
            return value.Value.ToATPoint().GetDisplayText();
        }

        /// <summary>
        /// All four AT groups share the ATSv decimal field, so their SVs print with the same
        /// precision on one device.
        /// </summary>
        [ReportReplacement("@M3AT3Sv")]
        private string GetAT3Sv(ParameterStore store, DeviceType device, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetAT3Sv(number).ToString(context.ATSv.ToDecimalFormat());
        }

        /// <summary>
        /// AT5 direction, converted with ToATStartDirection like the other groups.
        /// </summary>
        [ReportReplacement("@M3AT5Dir")]
        private string GetAT5StartDirection(ParameterStore store, DeviceType device)
        {
            var value = store.GetAT5StartDirection();
            if(value == null)
                return string.Empty;
            return value.Value.ToATStartDirection().GetDisplayText();
        }

        [ReportReplacement("@M3AT5P")]
        private string GetAT5OnOff(ParameterStore store, DeviceType device, int number)
        {
            var value = store.GetAT5OnOff(number);
            if(value == null)
                return string.Empty;
            return value.Value.ToATPoint().GetDisplayText();
        }

        /// <summary>
        /// Formats the AT5 SV for the given number with ATSv decimals.
        /// </summary>
        [ReportReplacement("@M3AT5Sv")]
        private string GetAT5Sv(ParameterStore store, DeviceType device, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetAT5Sv(number).ToString(context.ATSv.ToDecimalFormat());
        }

        /// <summary>
        /// AT6 direction, the last of the four AT groups.
        /// </summary>
        [ReportReplacement("@M3AT6Dir")]
        private string GetAT6StartDirection(ParameterStore store, DeviceType device)
        {
            var value = store.GetAT6StartDirection();
            if(value == null)
                return string.Empty;
            return value.Value.ToATStartDirection().GetDisplayText();
        }

        [ReportReplacement("@M3AT6P")]
        private string GetAT6OnOff(ParameterStore store, DeviceType device, int number)
        {
            var value = store.GetAT6OnOff(number);
            if(value == null)
                return string.Empty;
            return value.Value.ToATPoint().GetDisplayText();
        }

        /// <summary>
        /// Formats the AT6 SV with the shared ATSv decimals.
        /// </summary>
        [ReportReplacement("@M3AT6Sv")]
        private string GetAT6Sv(ParameterStore store, DeviceType device, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetAT6Sv(number).ToString(context.ATSv.ToDecimalFormat());
        }
        #endregion

        #region Event(c)

        [ReportReplacement("@M3SP")]
        private string GetStepP(ParameterStore store, DeviceType device, int ch, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetStepP(ch, number).ToString(context.P.ToDecimalFormat());
        }

        [ReportReplacement("@M3SI")]
        private string GetStepI(ParameterStore store, DeviceType device, int ch, int number)
        {
            return store.GetStepI(ch, number).ToString();
        }

        /// <summary>
        /// D is printed like I, with plain ToString.
        /// </summary>
        [ReportReplacement("@M3SD")]
        private string GetStepD(ParameterStore store, DeviceType device, int ch, int number)
        {
            return store.GetStepD(ch, number).ToString();
        }

        /// <summary>
        /// The ARW high and low values share the ARW decimal field.
        /// </summary>
        [ReportReplacement("@M3SARWH")]
        private string GetStepARWH(ParameterStore store, DeviceType device, int ch, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetStepARWH(ch, number).ToString(context.ARW.ToDecimalFormat());
        }

        /// <summary>
        /// Uses the same ARW decimals as the high value, so the pair lines up.
        /// </summary>
        [ReportReplacement("@M3SARWL")]
        private string GetStepARWL(ParameterStore store, DeviceType device, int ch, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetStepARWL(ch, number).ToString(context.ARW.ToDecimalFormat());
        }

        /// <summary>
        /// The step dead band uses the PIDDeadBand decimal field, which the zone dead band also
        /// uses.
        /// </summary>
        [ReportReplacement("@M3SDB")]
        private string GetStepPIDDeadBand(ParameterStore store, DeviceType device, int ch, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetStepPIDDeadBand(ch, number).ToString(context.PIDDeadBand.ToDecimalFormat());
        }

        /// <summary>
        /// The output preset uses PIDOutputPreset decimals, shared with the zone preset.
        /// </summary>
        [ReportReplacement("@M3SPreset")]
        private string GetStepPIDOutputPreset(ParameterStore store, DeviceType device, int ch, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetStepPIDOutputPreset(ch, number).ToString(context.PIDOutputPreset.ToDecimalFormat());
        }

        [ReportReplacement("@M3ZSv")]
        private string GetPIDZoneSv(ParameterStore store, DeviceType device, int ch, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetPIDZoneSv(ch, number).ToString(context.ZoneSv.ToDecimalFormat());
        }

        /// <summary>
        /// Zone P uses the same P decimal field as the step P.
        /// </summary>
        [ReportReplacement("@M3ZP")]
        private string GetZoneP(ParameterStore store, DeviceType device, int ch, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetZoneP(ch, number).ToString(context.P.ToDecimalFormat());
        }

        [ReportReplacement("@M3ZI")]
        private string GetZoneI(ParameterStore store, DeviceType device, int ch, int number)
        {
            return store.GetZoneI(ch, number).ToString();
        }

        /// <summary>
        /// Zone D is printed with plain ToString, as the step D is.
        /// </summary>
        [ReportReplacement("@M3ZD")]
        private string GetZoneD(ParameterStore store, DeviceType device, int ch, int number)
        {
            return store.GetZoneD(ch, number).ToString();
        }

        /// <summary>
        /// Zone ARW high with the shared ARW decimals.
        /// </summary>
        [ReportReplacement("@M3ZARWH")]
        private string GetZoneARWH(ParameterStore store, DeviceType device, int ch, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetZoneARWH(ch, number).ToString(context.ARW.ToDecimalFormat());
        }

        /// <summary>
        /// Zone ARW low with the shared ARW decimals.
        /// </summary>
        [ReportReplacement("@M3ZARWL")]
        private string GetZoneARWL(ParameterStore store, DeviceType device, int ch, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetZoneARWL(ch, number).ToString(context.ARW.ToDecimalFormat());
        }

        /// <summary>
        /// Zone dead band with the PIDDeadBand decimals.
        /// </summary>
        [ReportReplacement("@M3ZDB")]
        private string GetZonePIDDeadBand(ParameterStore store, DeviceType device, int ch, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetZonePIDDeadBand(ch, number).ToString(context.PIDDeadBand.ToDecimalFormat());
        }

        /// <summary>
        /// Zone output preset with the PIDOutputPreset decimals.
        /// </summary>
        [ReportReplacement("@M3ZPreset")]
        private string GetZonePIDOutputPreset(ParameterStore store, DeviceType device, int ch, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetZonePIDOutputPreset(ch, number).ToString(context.PIDOutputPreset.ToDecimalFormat());
        }
        #endregion

        #region Event(d)

        [ReportReplacement("@M3ALType")]
        private string GetAlarmKind(ParameterStore store, DeviceType device, int level)
        {
            var value = store.GetAlarmKind(level);
            if(value == null)
                return string.Empty;
            return value.Value.ToAlarmType().GetDisplayText();
        }

        /// <summary>
        /// The alarm delay is printed with plain ToString, with no decimal context.
        /// </summary>
        [ReportReplacement("@M3ALDelay")]
        private string GetAlarmDelay(ParameterStore store, DeviceType device, int level)
        {
            return store.GetAlarmDelay(level).ToString();
        }

        [ReportReplacement("@M3ALDB")]
        private string GetAlarmDeadBand(ParameterStore store, DeviceType device, int level)
        {
            var context = store.ToDecimalContxt(device);
            // The decimal format of the alarm dead band depends on the alarm level.
            return store.GetAlarmDeadBand(level).ToString(context.GetAlarmDeadBand(level).ToDecimalFormat());
        }

        /// <summary>
        /// The stored value is converted with ToDecideCH for display. An unset value clears the
        /// cell.
        /// </summary>
        [ReportReplacement("@M3ALJC")]
        private string GetAlarmCH(ParameterStore store, DeviceType device, int level)
        {
            var value = store.GetAlarmCH(level);
            if(value == null)
                return string.Empty;
            return value.Value.ToDecideCH().GetDisplayText();
        }

        /// <summary>
        /// Alarm wait and latch both print the short enabled text with the same false argument.
        /// </summary>
        [ReportReplacement("@M3ALWait")]
        private string GetAlarmWait(ParameterStore store, DeviceType device, int level)
        {
            var value = store.GetAlarmWait(level);
            if(value == null)
                return string.Empty;
            return value.Value.GetShortEnabledText(false);
        }

        [ReportReplacement("@M3ALLatch")]
        private string GetAlarmLatch(ParameterStore store, DeviceType device, int level)
        {
            var value = store.GetAlarmLatch(level);
            if(value == null)
                return string.Empty;
            return value.Value.GetShortEnabledText(false);
        }

        /// <summary>
        /// Converted with ToResetAction. An unset value clears the cell.
        /// </summary>
        [ReportReplacement("@M3ALReset")]
        private string GetAlarmResetAction(ParameterStore store, DeviceType device, int level)
        {
            var value = store.GetAlarmResetAction(level);
            if(value == null)
                return string.Empty;
            return value.Value.ToResetAction().GetDisplayText();
        }


        [ReportReplacement("@M3ALTime")]
        private string GetAlarmJudgmentTime(ParameterStore store, DeviceType device, int level)
        {
            var value = store.GetAlarmJudgmentTime(level);
            // A missing judgment time prints the literal text "NONE" instead of clearing the cell.
            if(value == null)
                return "NONE";
            // Formatted with plain ToString, so the layout is the default text of the stored
            // value.
            return value.ToString();
        }

        [ReportReplacement("@M3ALVal")]
        private string GetSettingAlarmValue(ParameterStore store, DeviceType device, int level, int number)
        {
            var context = store.ToDecimalContxt(device);
            // The decimal format depends on the alarm level only, not on the value number.
            return store.GetSettingAlarmValue(level, number).ToString(context.GetSettingAlarmValue(level).ToDecimalFormat());
        }
        #endregion
        #endregion

        #region output
        #region Output(a)
        [ReportReplacement("@M4Manual")]
        private string GetManualOutputLimit(ParameterStore store, DeviceType device, int ch)
        {
            var value = store.GetManualOutputLimit(ch);
            if(value == null)
                return string.Empty;
            // The stored value is converted to bool, and non-zero counts as enabled.
            return Convert.ToBoolean(value.Value).GetLongEnabledText(true);
        }

        [ReportReplacement("@M4LimTitle")]
        private string GetOutputLimitTitle(ParameterStore store, DeviceType device)
        {
            // The title cell follows the output setting type, so it matches the values the limit
            // cells print.
            var method = store.GetOutputSettingType().ToOutputSettingMethod();
            var context = store.ToDecimalContxt(device);
            if(method == OutputSettingMethod.Scale) {
                return Properties.ReportItemName.OutputScale;
            } else {
                return Properties.ReportItemName.OutputLimit;
            }
        }

        [ReportReplacement("@M4SLimL")]
        private string GetStepOutputLimitLowerLimit(ParameterStore store, DeviceType device, int ch, int number)
        {
            // Whether the scale pair or the limit pair is printed depends on the same setting as
            // the title.
            var method = store.GetOutputSettingType().ToOutputSettingMethod();
            var context = store.ToDecimalContxt(device);
            if(method == OutputSettingMethod.Scale) {
                return store.GetStepOutputScaleLowerLimit(ch, number).ToString(context.OutputScale.ToDecimalFormat());
            } else {
                return store.GetStepOutputLimitLowerLimit(ch, number).ToString(context.OutputLimit.ToDecimalFormat());
            }
        }

        [ReportReplacement("@M4SLimH")]
        private string GetStepOutputLimitUpperLimit(ParameterStore store, DeviceType device, int ch, int number)
        {
            var method = store.GetOutputSettingType().ToOutputSettingMethod();
            var context = store.ToDecimalContxt(device);
            if(method == OutputSettingMethod.Scale) {
                return store.GetStepOutputScaleUpperLimit(ch, number).ToString(context.OutputScale.ToDecimalFormat());
            } else {
                return store.GetStepOutputLimitUpperLimit(ch, number).ToString(context.OutputLimit.ToDecimalFormat());
            }
        }

        /// <summary>
        /// The down and up variation limits share the OutputVariationLimit decimal field.
        /// </summary>
        [ReportReplacement("@M4SVaLimD")]
        private string GetStepVariationLimitDW(ParameterStore store, DeviceType device, int ch, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetStepVariationLimitDW(ch, number).ToString(context.OutputVariationLimit.ToDecimalFormat());
        }

        /// <summary>
        /// The up variation limit, formatted like the down one.
        /// </summary>
        [ReportReplacement("@M4SVaLimU")]
        private string GetStepVariationLimitUP(ParameterStore store, DeviceType device, int ch, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetStepVariationLimitUP(ch, number).ToString(context.OutputVariationLimit.ToDecimalFormat());
        }

        [ReportReplacement("@M4ZSv")]
        private string GetZoneSv(ParameterStore store, DeviceType device, int ch, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetZoneSv(ch, number).ToString(context.ZoneSv.ToDecimalFormat());
        }

        [ReportReplacement("@M4ZLimL")]
        private string GetZoneOutputLimitLowerLimit(ParameterStore store, DeviceType device, int ch, int number)
        {
            var method = store.GetOutputSettingType().ToOutputSettingMethod();
            var context = store.ToDecimalContxt(device);
            if(method == OutputSettingMethod.Scale) {
                return store.GetZoneOutputScaleLowerLimit(ch, number).ToString(context.OutputScale.ToDecimalFormat());
            } else {
                return store.GetZoneOutputLimitLowerLimit(ch, number).ToString(context.OutputLimit.ToDecimalFormat());
            }
        }

        [ReportReplacement("@M4ZLimH")]
        private string GetZoneOutputLimitUpperLimit(ParameterStore store, DeviceType device, int ch, int number)
        {
            var method = store.GetOutputSettingType().ToOutputSettingMethod();
            var context = store.ToDecimalContxt(device);
            if(method == OutputSettingMethod.Scale) {
                return store.GetZoneOutputScaleUpperLimit(ch, number).ToString(context.OutputScale.ToDecimalFormat());
            } else {
                return store.GetZoneOutputLimitUpperLimit(ch, number).ToString(context.OutputLimit.ToDecimalFormat());
            }
        }

        /// <summary>
        /// The zone down variation limit, with OutputVariationLimit decimals.
        /// </summary>
        [ReportReplacement("@M4ZVaLimD")]
        private string GetZoneVariationLimitDW(ParameterStore store, DeviceType device, int ch, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetZoneVariationLimitDW(ch, number).ToString(context.OutputVariationLimit.ToDecimalFormat());
        }

        /// <summary>
        /// The zone up variation limit, with OutputVariationLimit decimals.
        /// </summary>
        [ReportReplacement("@M4ZVaLimU")]
        private string GetZoneVariationLimitUP(ParameterStore store, DeviceType device, int ch, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetZoneVariationLimitUP(ch, number).ToString(context.OutputVariationLimit.ToDecimalFormat());
        }

        [ReportReplacement("@M4CtrlDir")]
        private string GetControlDirection(ParameterStore store, DeviceType device, int ch)
        {
            var value = (ControlDirection?)store.GetControlDirection(ch);
            if(value == null) 
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        /// <summary>
        /// Cast directly to Algorithm. An unset value clears the cell.
        /// </summary>
        [ReportReplacement("@M4CtrlAlgo")]
        private string GetControlAlgorism(ParameterStore store, DeviceType device, int ch)
        {
            var value = (Algorithm?)store.GetControlAlgorism(ch);
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        /// <summary>
        /// Cast directly to ControlCycle and shown by its display text.
        /// </summary>
        [ReportReplacement("@M4CtrlI")]
        private string GetControlInterval(ParameterStore store, DeviceType device, int ch)
        {
            var value = (ControlCycle?)store.GetControlInterval(ch);
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        /// <summary>
        /// The upper and lower PV error outputs share the PvErrorOutput decimal field.
        /// </summary>
        [ReportReplacement("@M4PvErrH")]
        private string GetPvUpperErrorOutput(ParameterStore store, DeviceType device, int ch)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetPvUpperErrorOutput(ch).ToString(context.PvErrorOutput.ToDecimalFormat());
        }

        /// <summary>
        /// The lower PV error output, formatted like the upper one.
        /// </summary>
        [ReportReplacement("@M4PvErrL")]
        private string GetPvLowerErrorOutput(ParameterStore store, DeviceType device, int ch)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetPvLowerErrorOutput(ch).ToString(context.PvErrorOutput.ToDecimalFormat());
        }

        /// <summary>
        /// The CPU error output uses its own AbnormalCPUOutput decimal field.
        /// </summary>
        [ReportReplacement("@M4CPUErr")]
        private string GetAbnormalCPUOutput(ParameterStore store, DeviceType device, int ch)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetAbnormalCPUOutput(ch).ToString(context.AbnormalCPUOutput.ToDecimalFormat());
        }

        /// <summary>
        /// The pulse interval is printed with plain ToString, with no decimal context.
        /// </summary>
        [ReportReplacement("@M4PulseI")]
        private string GetOnOffPulseInterval(ParameterStore store, DeviceType device, int ch)
        {
            return store.GetOnOffPulseInterval(ch).ToString();
        }

        /// <summary>
        /// Cast directly to UpdateType. An unset value clears the cell.
        /// </summary>
        [ReportReplacement("@M4PulseT")]
        private string GetOnOffPulseType(ParameterStore store, DeviceType device, int ch)
        {
            var value = (UpdateType?)store.GetOnOffPulseType(ch);
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }
        #endregion

        #region Output(b)

        [ReportReplacement("@M4HCSel")]
        private string GetHeatAndCoolSelection(ParameterStore store, DeviceType device)
        {
            var value = (HCSelection?)store.GetHeatAndCoolSelection();
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        /// <summary>
        /// The direct and reverse split values share the Split decimal field.
        /// </summary>
        [ReportReplacement("@M4Direct")]
        private string GetSplitDirect(ParameterStore store, DeviceType device)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetSplitDirect().ToString(context.Split.ToDecimalFormat());
        }

        /// <summary>
        /// The reverse split, formatted like the direct one.
        /// </summary>
        [ReportReplacement("@M4Reverse")]
        private string GetSplitReverse(ParameterStore store, DeviceType device)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetSplitReverse().ToString(context.Split.ToDecimalFormat());
        }

        /// <summary>
        /// The cooling P coefficient uses its own CoolPCoefficient decimals.
        /// </summary>
        [ReportReplacement("@M4CoolP")]
        private string GetCoolPCoefficient(ParameterStore store, DeviceType device)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetCoolPCoefficient().ToString(context.CoolPCoefficient.ToDecimalFormat());
        }

        /// <summary>
        /// The heat/cool gap uses the HCGap decimal field.
        /// </summary>
        [ReportReplacement("@M4HCGap")]
        private string GetHCGap(ParameterStore store, DeviceType device)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetHCGap().ToString(context.HCGap.ToDecimalFormat());
        }

        /// <summary>
        /// The heat/cool dead band uses the HCDeadBand decimal field.
        /// </summary>
        [ReportReplacement("@M4HCDB")]
        private string GetHCDeadBand(ParameterStore store, DeviceType device)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetHCDeadBand().ToString(context.HCDeadBand.ToDecimalFormat());
        }
        #endregion

        #region Output(c)
        [ReportReplacement("@M4CasOut")]
        private string GetCascadePrimaryControllerOutputDirection(ParameterStore store, DeviceType device)
        {
            var value = (CascadeOutputDest?)store.GetCascadePrimaryControllerOutputDirection();
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        /// <summary>
        /// Constants A, B and C each have their own decimal field in the context.
        /// </summary>
        [ReportReplacement("@M4CasA")]
        private string GetPrimaryControllerConstantA(ParameterStore store, DeviceType device)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetPrimaryControllerConstantA().ToString(context.PrimaryControllerConstantA.ToDecimalFormat());
        }

        /// <summary>
        /// Constant B, formatted with PrimaryControllerConstantB decimals.
        /// </summary>
        [ReportReplacement("@M4CasB")]
        private string GetPrimaryControllerConstantB(ParameterStore store, DeviceType device)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetPrimaryControllerConstantB().ToString(context.PrimaryControllerConstantB.ToDecimalFormat());
        }

        /// <summary>
        /// Constant C, formatted with PrimaryControllerConstantC decimals.
        /// </summary>
        [ReportReplacement("@M4CasC")]
        private string GetPrimaryControllerConstantC(ParameterStore store, DeviceType device)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetPrimaryControllerConstantC().ToString(context.PrimaryControllerConstantC.ToDecimalFormat());
        }
        #endregion
        #endregion

        #region input
        #region Input(a)

        [ReportReplacement("@M5Range")]
        private string GetInputType(ParameterStore store, DeviceType device, int ch)
        {
            var value = (InputRange?)store.GetInputType(ch);
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        [ReportReplacement("@M5RJ")]
        private string GetRJ(ParameterStore store, DeviceType device, int ch)
        {
            // The input range is read first, because whether RJ applies depends on it.
            var range = (InputRange?)store.GetInputType(ch);
            if(range == null)
                return string.Empty;
            // Ranges where RJ cannot be edited print the literal text "NONE" instead of the stored
            // RJ value.
            if(range.Value.GetContext().RJEditable == false) {
                return "NONE";
            } else {
                // Only reached for ranges where RJ can be edited. An unset RJ there clears the
                // cell instead of printing "NONE".
                var value = (RJ?)store.GetRJ(ch);
                if(value == null)
                    return string.Empty;
                return value.Value.GetDisplayText();
            }
        }

        [ReportReplacement("@M5Unit")]
        private string GetUnitNumber(ParameterStore store, DeviceType device, int ch)
        {
            // The unit is one store-wide setting. The channel argument is accepted only to match
            // the placeholder's argument count.
            var value = (Unit?)store.GetUnitNumber();
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        [ReportReplacement("@M5LZero")]
        private string GetLinearRangeZero(ParameterStore store, DeviceType device, int ch)
        {
            // Zero and span apply only to linear ranges. Non-linear or unset ranges print "－".
            var value = store.GetInputType(ch);
            if(value == null)
                return "－";
            // ToInputRange converts the raw store value here, while GetRJ uses a direct cast to
            // InputRange.
            if(value.Value.ToInputRange().IsOtherThanLinearRange())
                return "－";
            // The context is built only when a linear value is actually printed.
            var context = store.ToDecimalContxt(device);
            return store.GetLinearRangeZero(ch).ToString(context.Scale.ToDecimalFormat());
        }

        [ReportReplacement("@M5LSpan")]
        private string GetLinearRangeSpan(ParameterStore store, DeviceType device, int ch)
        {
            var value = store.GetInputType(ch);
            if(value == null)
                return "－";
            if(value.Value.ToInputRange().IsOtherThanLinearRange())
                return "－";
            var context = store.ToDecimalContxt(device);
            return store.GetLinearRangeSpan(ch).ToString(context.Scale.ToDecimalFormat());
        }

        /// <summary>
        /// Scale max and min use the Scale decimals, like zero and span, but print with no
        /// linear-range guard.
        /// </summary>
        [ReportReplacement("@M5SMax")]
        private string GetLinearScaleMax(ParameterStore store, DeviceType device, int ch)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetLinearScaleMax(ch).ToString(context.Scale.ToDecimalFormat());
        }

        /// <summary>
        /// Scale min, formatted like scale max.
        /// </summary>
        [ReportReplacement("@M5SMin")]
        private string GetLinearScaleMin(ParameterStore store, DeviceType device, int ch)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetLinearScaleMin(ch).ToString(context.Scale.ToDecimalFormat());
        }

        [ReportReplacement("@M5SPoint")]
        private string GetLinearScaleDecimalPoint(ParameterStore store, DeviceType device, int ch)
        {
            // The decimal point setting is store-wide. The channel argument is ignored.
            return store.GetLinearScaleDecimalPoint().ToString();
        }

        /// <summary>
        /// Also store-wide, with the channel ignored, and printed with plain ToString.
        /// </summary>
        [ReportReplacement("@M5PvPoint")]
        private string GetPvDecimalPoint(ParameterStore store, DeviceType device, int ch)
        {
            return store.GetPvDecimalPoint().ToString();
        }

        /// <summary>
        /// The digital filter uses the DigitalFilter decimal field of the device context.
        /// </summary>
        [ReportReplacement("@M5Filter")]
        private string GetDigitalFilter(ParameterStore store, DeviceType device, int ch)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetDigitalFilter(ch).ToString(context.DigitalFilter.ToDecimalFormat());
        }

        /// <summary>
        /// Cast directly to BurnoutOperation. An unset value clears the cell.
        /// </summary>
        [ReportReplacement("@M5Burn")]
        private string GetBurnOut(ParameterStore store, DeviceType device, int ch)
        {
            var value = (BurnoutOperation?)store.GetBurnOut(ch);
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        /// <summary>
        /// Cast directly to InputCalculation. An unset value clears the cell.
        /// </summary>
        [ReportReplacement("@M5Calc")]
        private string GetInputCalculation(ParameterStore store, DeviceType device, int ch)
        {
            var value = (InputCalculation?)store.GetInputCalculation(ch);
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        [ReportReplacement("@M5SensorB")]
        private string GetSensorBiasValue(ParameterStore store, DeviceType device, int ch, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetSensorBiasValue(ch, number).ToString(context.SensorBias.ToDecimalFormat());
        }

        [ReportReplacement("@M5SensorP")]
        private string GetSensorBiasPoint(ParameterStore store, DeviceType device, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetSensorBiasPoint(number).ToString(context.SensorBias.ToDecimalFormat());
        }
        #endregion

        #region Input(b)

        [ReportReplacement("@M5LinearV")]
        private string GetLinearizeVoltage(ParameterStore store, DeviceType device, int ch, int number)
        {
            var context = store.ToDecimalContxt(device);
            // The voltage format depends on the channel's decimal context.
            return store.GetLinearizeVoltage(ch, number).ToString(context.GetLinearizeVoltage(ch).ToDecimalFormat());
        }

        /// <summary>
        /// Linearized values use one shared decimal field for all channels, unlike the voltages.
        /// </summary>
        [ReportReplacement("@M5LinearS")]
        private string GetLinearizeValue(ParameterStore store, DeviceType device, int ch, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetLinearizeValue(ch, number).ToString(context.LinearizeValue.ToDecimalFormat());
        }

        #endregion
        #endregion

        #region system

        #region TimeSetting
        [ReportReplacement("@M6TSOn")]
        private string GetTSOnTime(ParameterStore store, DeviceType device, int number)
        {
            // Times are formatted in the configured time unit. If the unit is unset, the cell is
            // cleared.
            var type = (TimeUnit?)store.GetTimeSetaType();
            if(type == null) return string.Empty;
            var value = store.GetTSOnTime(number);
            if(value == null) return string.Empty;
            // A new SimpleTimeParser is created for each cell and converts the raw value in the
            // unit read above.
            return new SimpleTimeParser().ConvertToString(value.Value, type.Value, 3);
        }

        [ReportReplacement("@M6TSOff")]
        private string GetTSOffTime(ParameterStore store, DeviceType device, int number)
        {
            var type = (TimeUnit?)store.GetTimeSetaType();
            if(type == null) return string.Empty;
            var value = store.GetTSOffTime(number);
            if(value == null) return string.Empty;

            return new SimpleTimeParser().ConvertToString(value.Value, type.Value, 3);
        }

        /// <summary>
        /// The guarantee soak is a number formatted with GuaranteeSoak decimals, not a time
        /// converted by the time unit.
        /// </summary>
        [ReportReplacement("@M6GS")]
        private string GetGuaranteeSoak(ParameterStore store, DeviceType device, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetGuaranteeSoak(number).ToString(context.GuaranteeSoak.ToDecimalFormat());
        }

        /// <summary>
        /// Same unit check and conversion as the time-setting on and off cells.
        /// </summary>
        [ReportReplacement("@M6WAlarm")]
        private string GetWaitingTimeAlarm(ParameterStore store, DeviceType device, int number)
        {
            var type = (TimeUnit?)store.GetTimeSetaType();
            if(type == null) return string.Empty;
            var value = store.GetWaitingTimeAlarm(number);
            if(value == null) return string.Empty;

            return new SimpleTimeParser().ConvertToString(value.Value, type.Value, 3);
        }
        #endregion

        #region Transmission
        [ReportReplacement("@M6Mass")]
        private string GetMassFlowSv(ParameterStore store, DeviceType device, int number)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetMassFlowSv(number).ToString(context.MassFlowSv.ToDecimalFormat());
        }

        [ReportReplacement("@M7Type")]
        private string GetAnalogTransmissionKind(ParameterStore store, DeviceType device, int ch)
        {
            var value = (TransmissionType?)store.GetAnalogTransmissionKind(ch);
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        /// <summary>
        /// Transmission scale max and min share the TransMissionScale decimal field.
        /// </summary>
        [ReportReplacement("@M7Max")]
        private string GetTransMissionScaleMax(ParameterStore store, DeviceType device, int ch)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetTransMissionScaleMax(ch).ToString(context.TransMissionScale.ToDecimalFormat());
        }

        /// <summary>
        /// Transmission scale min, formatted like the max.
        /// </summary>
        [ReportReplacement("@M7Min")]
        private string GetTransMissionScaleMin(ParameterStore store, DeviceType device, int ch)
        {
            var context = store.ToDecimalContxt(device);
            return store.GetTransMissionScaleMin(ch).ToString(context.TransMissionScale.ToDecimalFormat());
        }
        #endregion

        #region Diase
        [ReportReplacement("@M10DISel")]
        private string GetAnalogTransmissionKind(ParameterStore store, DeviceType device)
        {
            // The method name repeats GetAnalogTransmissionKind, but this overload has no channel
            // parameter and the dispatcher calls it through the "@M10DISel" key.
            var value = (DriveSelection?)store.GetProgramExtDrvSelection();
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        [ReportReplacement("@M10DI")]
        private string GetDIFunctionAssignment(ParameterStore store, DeviceType device, int number)
        {
            var value = (DIFunction?)store.GetDIFunctionAssignment(number);
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        [ReportReplacement("@M10DO")]
        private string GetDOFunctionAssignment(ParameterStore store, DeviceType device, int number)
        {
            var value = (DOFunction?)store.GetDOFunctionAssignment(number);
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        [ReportReplacement("@M10FastDO")]
        private string GetFastDOAction(ParameterStore store, DeviceType device)
        {
            var value = (FASTOperation?)store.GetFastDOAction();
            if(value == null)
                return string.Empty;
            // This display text depends on the device, unlike the other enums in this file.
            return value.Value.GetDisplayText(device);
        }
        #endregion

        #region System
        [ReportReplacement("@M10OutType")]
        private string GetOutputSettingType(ParameterStore store, DeviceType device)
        {
            var value = (OutputSettingMethod?)store.GetOutputSettingType();
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        /// <summary>
        /// Shows the same time unit that the time-setting cells use for conversion.
        /// </summary>
        [ReportReplacement("@M10TimeUnit")]
        private string GetTimeSetType(ParameterStore store, DeviceType device)
        {
            var value = (TimeUnit?)store.GetTimeSetaType();
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }
        #endregion
        #endregion

        #region pattern

        #region Common
        
        [ReportReplacement("@@Date")]
        private string GetDate(ParameterStore store, DeviceType device, int pattern)
        {
            // This is the pattern-report variant of "@Date". The extra pattern argument exists
            // only to match the "@@" call shape.
            if(CultureInfo.CurrentUICulture.Name == "ja") {
                return DateTime.Now.Date.ToLongDateString();
            }
            return DateTime.Now.Date.ToString(Properties.ReportItemName.DateFormat);
        }

        [ReportReplacement("@@Name")]
        private string GetPatternName(ParameterStore store, DeviceType device, int pattern)
        {
            // A pattern with no loaded file clears the name cell.
            if(store.PatternFileInfos.ContainsKey(pattern) == false)
                return string.Empty;
            return store.PatternFileInfos[pattern].PCSideInfo.SettingName ?? string.Empty;
        }

        /// <summary>
        /// Prints the pattern number itself, for example 3 on the report whose ReportID value is 3.
        /// </summary>
        [ReportReplacement("@@Number")]
        private string GetPatternNumber(ParameterStore store, DeviceType device, int pattern)
        {
            return pattern.ToString();
        }
        #endregion

        #region Pattern
        [ReportReplacement("@@IsPRepeat")]
        private string GetPatternRepeatEnabled(ParameterStore store, DeviceType device, int pattern)
        {
            // Pattern repeat is store-wide and does not depend on the pattern number.
            var value = store.GetPatternRepeat();
            if(value == null)
                return string.Empty;
            // A non-zero value counts as enabled. It uses the same short form as the alarm flags.
            return Convert.ToBoolean(value.Value).GetShortEnabledText(false);
        }

        [ReportReplacement("@@PRepeat")]
        private string GetPatternRepeat(ParameterStore store, DeviceType device, int pattern)
        {
            var value = store.GetPatternRepeat();
            // The value is right-aligned in 12 characters, and 12 spaces are used when it is
            // unset, so the format text keeps its layout. For example, 5 becomes eleven spaces
            // followed by "5".
            return string.Format(Properties.ReportItemName.PatternRepeatFormat, value == null ? "".PadLeft(12) : value.Value.ToString().PadLeft(12));
        }

        /// <summary>
        /// Unlike repeat, the link is read for the given pattern.
        /// </summary>
        [ReportReplacement("@@IsPLink")]
        private string GetPatternLinkEnabled(ParameterStore store, DeviceType device, int pattern)
        {
            var value = store.GetPatternLink(pattern);
            if(value == null)
                return string.Empty;
            return Convert.ToBoolean(value.Value).GetShortEnabledText(false);
        }

        [ReportReplacement("@@PLink")]
        private string GetPatternLink(ParameterStore store, DeviceType device, int pattern)
        {
            var value = store.GetPatternLink(pattern);
            // Same padding as repeat, but 4 wide. For example, 12 becomes "  12".
            return string.Format(Properties.ReportItemName.PatternLinkFormat, value == null ? "".PadLeft(4) : value.Value.ToString().PadLeft(4));
        }

        [ReportReplacement("@@ResetSv")]
        private string GetResetSv(ParameterStore store, DeviceType device, int pattern)
        {
            // The Store property and the store argument are the same object here, because
            // GetReplacementText passes Store as the first argument.
            var context = Store.ToDecimalContxt(device);
            // The decimal places come from ResetSv in the device context.
            return store.GetResetSv(pattern).ToString(context.ResetSv.ToDecimalFormat());
        }

        [ReportReplacement("@@EndMode1")]
        private string GetEndMode1(ParameterStore store, DeviceType device, int pattern)
        {
            var value = (EndMode?)store.GetEndMode1(pattern);
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        [ReportReplacement("@@Output1")]
        private string GetOutputValue1(ParameterStore store, DeviceType device, int pattern)
        {
            var context = Store.ToDecimalContxt(device);
            // The value is suffixed with " % " regardless of the format returned by the decimal
            // context.
            return new StringBuilder()
                .Append(store.GetOutputValue1(pattern).ToString(context.OutputValue.ToDecimalFormat()))
                .Append(" % ")
                .ToString();
        }

        [ReportReplacement("@@EndMode2")]
        private string GetEndMode2(ParameterStore store, DeviceType device, int pattern)
        {
            var value = (EndMode?)store.GetEndMode2(pattern);
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        [ReportReplacement("@@Output2")]
        private string GetOutputValue2(ParameterStore store, DeviceType device, int pattern)
        {
            var context = Store.ToDecimalContxt(device);
            return new StringBuilder()
                .Append(store.GetOutputValue2(pattern).ToString(context.OutputValue.ToDecimalFormat()))
                .Append(" % ")
                .ToString();
        }

        [ReportReplacement("@@TimeUnit")]
        private string GetTimeSetType(ParameterStore store, DeviceType device, int pattern)
        {
            var value = (TimeUnit?)store.GetTimeSetaType();
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        /// <summary>
        /// Cast directly to PatternSettingType for the given pattern. An unset value clears the
        /// cell.
        /// </summary>
        [ReportReplacement("@@PType")]
        private string GetPatternSettingType(ParameterStore store, DeviceType device, int pattern)
        {
            var value = (PatternSettingType?)store.GetPatternSettingType(pattern);
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        /// <summary>
        /// Cast directly to StartType. An unset value clears the cell.
        /// </summary>
        [ReportReplacement("@@Start")]
        private string GetStartTypeSelection(ParameterStore store, DeviceType device, int pattern)
        {
            var value = (StartType?)store.GetStartTypeSelection(pattern);
            if(value == null)
                return string.Empty;
            return value.Value.GetDisplayText();
        }

        /// <summary>
        /// The start SV uses the StartSv decimals.
        /// </summary>
        [ReportReplacement("@@StartSv")]
        private string GetStartSv(ParameterStore store, DeviceType device, int pattern)
        {
            var context = Store.ToDecimalContxt(device);
            return store.GetStartSv(pattern).ToString(context.StartSv.ToDecimalFormat());
        }

        [ReportReplacement("@@Sv")]
        private string GetStepSv(ParameterStore store, DeviceType device, int pattern, int step)
        {
            // Steps beyond the used range stay blank, so the fixed step grid on each sheet only
            // shows real steps.
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            var context = Store.ToDecimalContxt(device);
            return store.GetStepSv(pattern, step).ToString(context.StepSv.ToDecimalFormat());
        }
        [ReportReplacement("@@PlotSv")]
        private string GetProtSv(ParameterStore store, DeviceType device, int pattern, int step)
        {
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            return store.GetPlotSv(pattern, step).ToString();
        }

        /// <summary>
        /// Uses StepTimeParser, not the SimpleTimeParser of the time-setting cells.
        /// </summary>
        [ReportReplacement("@@Time")]
        private string GetStepTime(ParameterStore store, DeviceType device, int pattern, int step)
        {
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            var type = (TimeUnit?)store.GetTimeSetaType();
            var value = store.GetStepTime(pattern, step);
            // Either an unset time unit or an unset step time clears the cell.
            if(type == null || value == null) return string.Empty;
            return new StepTimeParser().GetDisplayText(value.Value, type.Value);
        }

        /// <summary>
        /// The step rate uses the StepRate decimals, but only for used steps.
        /// </summary>
        [ReportReplacement("@@Rate")]
        private string GetStepRate(ParameterStore store, DeviceType device, int pattern, int step)
        {
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            var context = Store.ToDecimalContxt(device);
            return store.GetStepRate(pattern, step).ToString(context.StepRate.ToDecimalFormat());
        }

        /// <summary>
        /// Formatted with the CircleStepValue decimals.
        /// </summary>
        [ReportReplacement("@@Circle")]
        private string GetCircleStepValue(ParameterStore store, DeviceType device, int pattern, int step)
        {
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            var context = Store.ToDecimalContxt(device);
            return store.GetCircleStepValue(pattern, step).ToString(context.CircleStepValue.ToDecimalFormat());
        }

        /// <summary>
        /// ToStepRepeatString builds the repeat text from the stored value.
        /// </summary>
        [ReportReplacement("@@SRepeat")]
        private string GetStepRepeat(ParameterStore store, DeviceType device, int pattern, int step)
        {
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            return store.GetStepRepeat(pattern, step).ToStepRepeatString();
        }

        /// <summary>
        /// This and the number keys that follow print their stored value with plain ToString after
        /// the used-step check. The "1" and "2" keys form pairs for the same step.
        /// </summary>
        [ReportReplacement("@@PID1")]
        private string GetPIDNo1(ParameterStore store, DeviceType device, int pattern, int step)
        {
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            return store.GetPIDNo1(pattern, step).ToString();
        }

        [ReportReplacement("@@PID2")]
        private string GetPIDNo2(ParameterStore store, DeviceType device, int pattern, int step)
        {
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            return store.GetPIDNo2(pattern, step).ToString();
        }

        [ReportReplacement("@@AlarmB")]
        private string GetEventNoBasics(ParameterStore store, DeviceType device, int pattern, int step)
        {
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            return store.GetEventNoBasics(pattern, step).ToString();
        }

        [ReportReplacement("@@AlarmE")]
        private string GetEventNoEnhanced(ParameterStore store, DeviceType device, int pattern, int step)
        {
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            return store.GetEventNoEnhanced(pattern, step).ToString();
        }

        [ReportReplacement("@@Limit1")]
        private string GetOutputLimitNo1(ParameterStore store, DeviceType device, int pattern, int step)
        {
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            return store.GetOutputLimitNo1(pattern, step).ToString();
        }

        [ReportReplacement("@@Limit2")]
        private string GetOutputLimitNo2(ParameterStore store, DeviceType device, int pattern, int step)
        {
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            return store.GetOutputLimitNo2(pattern, step).ToString();
        }

        [ReportReplacement("@@Scale1")]
        private string GetOutputScaleNo1(ParameterStore store, DeviceType device, int pattern, int step)
        {
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            return store.GetOutputScaleNo1(pattern, step).ToString();
        }

        [ReportReplacement("@@Scale2")]
        private string GetOutputScaleNo2(ParameterStore store, DeviceType device, int pattern, int step)
        {
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            return store.GetOutputScaleNo2(pattern, step).ToString();
        }

        [ReportReplacement("@@VaLim1")]
        private string GetOutputVariationLimitNo1(ParameterStore store, DeviceType device, int pattern, int step)
        {
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            return store.GetOutputVariationLimitNo1(pattern, step).ToString();
        }

        [ReportReplacement("@@VaLim2")]
        private string GetOutputVariationLimitNo2(ParameterStore store, DeviceType device, int pattern, int step)
        {
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            return store.GetOutputVariationLimitNo2(pattern, step).ToString();
        }

        [ReportReplacement("@@Sensor")]
        private string GetSensorBiasNo1(ParameterStore store, DeviceType device, int pattern, int step)
        {
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            return store.GetSensorBiasNo1(pattern, step).ToString();
        }

        /// <summary>
        /// Each of the remaining step keys reads one stored value per step with plain ToString.
        /// </summary>
        [ReportReplacement("@@WAlarm")]
        private string GetWaitingTimeAlarmNo(ParameterStore store, DeviceType device, int pattern, int step)
        {
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            return store.GetWaitingTimeAlarmNo(pattern, step).ToString();
        }

        [ReportReplacement("@@GS")]
        private string GetGuaranteeSoakNo(ParameterStore store, DeviceType device, int pattern, int step)
        {
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            return store.GetGuaranteeSoakNo(pattern, step).ToString();
        }

        [ReportReplacement("@@Mass")]
        private string GetMassFlowSvNo(ParameterStore store, DeviceType device, int pattern, int step)
        {
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            return store.GetMassFlowSvNo(pattern, step).ToString();
        }

        [ReportReplacement("@@TS")]
        private string GetTSNo(ParameterStore store, DeviceType device, int pattern, int step, int number)
        {
            if(store.IsUsedStep(pattern, step) == false) return string.Empty;
            var value = store.GetTSNo(pattern, step, number);
            if(value == null) return string.Empty;
            // The stored value is cast to int before ToTSStringAsPrint formats it for the printed
            // report.
            return ((int)store.GetTSNo(pattern, step, number).Value).ToTSStringAsPrint();
        }
        #endregion
        #endregion

        #endregion
    }
}
