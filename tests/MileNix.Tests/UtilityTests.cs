/*
 * Checks two helpers through files in fresh temp folders. The first test has the trace listener
 * write a dated daily log and prune old logs beside it. The second has the XML serializer
 * round-trip the step defaults, nulls included.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using MileNix.Diagnostics;
using Xunit;

namespace MileNix.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void TraceLogGoesToADailyFileUnderTheLogFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "MileNixLog" + Guid.NewGuid().ToString("N"));
            var listener = new FileLogTraceListener
            {
                BaseFileName = "Trace",
                FolderPath = folder,
                Split = FileLogTraceListener.SplitType.Day,
                KeepSpan = 5,
            };
            // Of the files older than the keep span, only the listener's own logs are deleted.
            Directory.CreateDirectory(folder);
            // Ten days back is past the KeepSpan of 5, so both files count as old.
            var old = DateTime.Now.AddDays(-10);
            foreach (var name in new[] { "20200101 Trace.log", "Trace notes.txt" })
            {
                File.WriteAllText(Path.Combine(folder, name), "old");
                File.SetLastWriteTime(Path.Combine(folder, name), old);
            }
            listener.WriteLine("起動");
            listener.Close();

            // The daily file is named with today's date as yyyyMMdd, a space and the base name.
            var file = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + " Trace.log");
            // The old dated log is gone, while the notes file that shares the base name stays.
            Assert.Equal(new[] { file, Path.Combine(folder, "Trace notes.txt") }, Directory.GetFiles(folder).OrderBy(o => o));
            Assert.Contains("起動", File.ReadAllText(file, Encoding.UTF8));
        }

        [Fact]
        public void StepInitialFileRoundTripsTheTimeSignalListWithItsNulls()
        {
            // The program keeps its step defaults in Setting/StepInitial.xml (MainForm.OnLoad).
            var data = new StepInitialData().BuildWith();
            // A null entry checks that nulls survive the XML round trip at their position.
            data.Step2Later.TSCollection[2] = null;
            var path = Path.Combine(Path.GetTempPath(), "MileNix" + Guid.NewGuid().ToString("N"), "StepInitial.xml");
            XmlFileSerialization.ToXmlFile(data, path, null);

            var back = XmlFileSerialization.FromXmlFile<StepInitialData>(null, path, null);
            Assert.Equal(data.Step1.TSCollection.ToArray(), back.Step1.TSCollection.ToArray());
            Assert.Equal(data.Step2Later.TSCollection.ToArray(), back.Step2Later.TSCollection.ToArray());
            Assert.Null(back.Step2Later.TSCollection[2]);
            Assert.Equal(28, back.Step1.TSCollection.Count);
        }
    }
}
