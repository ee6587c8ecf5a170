using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using MileNix.Collections.Generic;
using MileNix.Diagnostics;
using Xunit;

namespace MileNix.Tests
{
    public class UtilityTests
    {
        public class IntTable : CustomSortedList<int, int?> { }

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
            listener.WriteLine("起動");
            listener.Close();

            var file = Directory.GetFiles(folder).Single();
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd") + " Trace.log", Path.GetFileName(file));
            Assert.Contains("起動", File.ReadAllText(file, Encoding.UTF8));
        }

        [Fact]
        public void SortedListRoundTripsThroughXmlWithNullsAndTrailingWhitespace()
        {
            var table = new IntTable();
            table[3] = 30;
            table[1] = null;
            var text = new StringBuilder();
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { Indent = true }))
            {
                writer.WriteStartElement("Table");
                table.WriteXml(writer);
                writer.WriteEndElement();
            }

            var back = new IntTable();
            using (var reader = XmlReader.Create(new StringReader(text.ToString() + "\n  ")))
            {
                reader.MoveToContent();
                back.ReadXml(reader);
            }
            Assert.Equal(new[] { 1, 3 }, back.Keys.ToArray());
            Assert.Null(back[1]);
            Assert.Equal(30, back[3]);
        }
    }
}
