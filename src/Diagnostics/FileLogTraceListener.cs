/*
 * A trace listener that writes to dated log files in a folder through one background thread. Each
 * trace call builds text, captures the time and the stack, and queues a record under a shared
 * lock; the first write also starts the worker. The worker takes one record at a time, deletes log
 * files older than the keep span, and appends the record's text in UTF-8 to the file named for the
 * current split period. Folder, file name, split and span come from config attributes, which are
 * read on the first write. Close stops new writes and waits until the worker has drained the
 * queue.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace MileNix.Diagnostics
{
    public class FileLogTraceListener : TraceListener
    {
        private Object Sync = new Object();

        private Queue<Record> Queue { get; set; }

        private Thread Worker { get; set; }

        public bool IsClosed { get; private set; }

        /// <summary>
        /// Only Close sets this, and the worker checks it only when the queue is empty, so records
        /// already queued are still written.
        /// </summary>
        private bool IsCancelRequest { get; set; }

        public String FolderPath { get; set; }

        public String BaseFileName { get; set; }

        public SplitType Split { get; set; }

        /// <summary>
        /// The number of split units a log file survives, measured from its last write time; by
        /// default that is 31 days, because the default split is Day.
        /// </summary>
        public Int32 KeepSpan { get; set; }

        public FileLogTraceListener()
        {
            this.IsClosed = false;

            this.IsCancelRequest = false;

            this.FolderPath = String.Empty;

            this.BaseFileName = String.Empty;

            this.Split = SplitType.Day;

            this.KeepSpan = 31;

            this.Queue = new Queue<Record>();

            // The worker writes one record per pass while the queue holds any; otherwise it checks
            // for cancellation and polls again after 100 ms.
            ThreadStart start = delegate
            {
                while (true)
                {
                    lock (this.Sync)
                    {
                        if (this.Queue.Count > 0)
                        {
                            // The file write happens inside the lock, so callers that want to
                            // enqueue wait while a record is being written.
                            this.InternalWrite(this.Queue.Dequeue());
                            // Gives up the time slice so waiting callers can take the lock between
                            // records.
                            Thread.Sleep(0);
                            continue;
                        }
                    }
                    if (this.IsCancelRequest)
                        break;
                    Thread.Sleep(100);
                }
            };
            // A background thread does not keep the process running after the other threads end.
            this.Worker = new Thread(start)
            {
                IsBackground = true
            };
        }

        public override void Fail(String message)
        {
            this.InternalFail(message, null);
        }

        public override void Fail(String message, String detailMessage)
        {
            this.InternalFail(message, detailMessage);
        }

        private void InternalFail(String message, String detailMessage)
        {
            var buffer = new StringBuilder().Append(message).Append(Environment.NewLine);
            // The detail goes in Data, so it prints on its own line after the message; a null
            // detail is skipped.
            this.InternalWrite(buffer.ToString(), data: new Object[] { detailMessage });
        }

        public override void TraceData(TraceEventCache eventCache, String source, TraceEventType eventType, Int32 id, Object data)
        {
            this.InternalTraceData(eventCache, source, eventType, id, new Object[] { data });
        }

        public override void TraceData(TraceEventCache eventCache, String source, TraceEventType eventType, Int32 id, params Object[] data)
        {
            this.InternalTraceData(eventCache, source, eventType, id, data);
        }

        private void InternalTraceData(TraceEventCache eventCache, String source, TraceEventType eventType, Int32 id, params Object[] data)
        {
            // Only the event type goes into the message; Record appends each data object later,
            // one per line.
            var buffer = new StringBuilder().AppendFormat("{0}\t", eventType).Append(Environment.NewLine);
            this.InternalWrite(buffer.ToString(), data: data);
        }

        public override void TraceEvent(TraceEventCache eventCache, String source, TraceEventType eventType, Int32 id)
        {
            this.InternalTraceEvent(eventCache, source, eventType, id, String.Empty);
        }

        public override void TraceEvent(TraceEventCache eventCache, String source, TraceEventType eventType, Int32 id, String message)
        {
            this.InternalTraceEvent(eventCache, source, eventType, id, message);
        }

        public override void TraceEvent(TraceEventCache eventCache, String source, TraceEventType eventType, Int32 id, String format, params Object[] args)
        {
            if (this.IsClosed)
                return;
            // With null args the format is used as it is, so braces in it are not parsed.
            var message = args == null ? format : String.Format(format, args);
            this.InternalTraceEvent(eventCache, source, eventType, id, message);
        }

        private void InternalTraceEvent(TraceEventCache eventCache, String source, TraceEventType eventType, Int32 id, String message)
        {
            var buffer = new StringBuilder().AppendFormat("{0}\t", eventType).Append(message).Append(Environment.NewLine);
            this.InternalWrite(buffer.ToString());
        }

        public override void TraceTransfer(TraceEventCache eventCache, String source, Int32 id, String message, Guid relatedActivityId)
        {
            this.InternalTraceTransfer(eventCache, source, id, message, relatedActivityId);
        }

        private void InternalTraceTransfer(TraceEventCache eventCache, String source, Int32 id, String message, Guid relatedActivityId)
        {
            var buffer = new StringBuilder().AppendFormat("{0}\t", relatedActivityId).Append(message).Append(Environment.NewLine);
            this.InternalWrite(buffer.ToString());
        }

        public override void Write(String message)
        {
            // The record prints as raw text, with no time, caller or added newline.
            this.InternalWrite(message, messageOnly: true);
        }

        public override void WriteLine(String message)
        {
            this.InternalWrite(message + Environment.NewLine);
        }

        private void InternalWrite(String message, Boolean messageOnly = false, Object[] data = null)
        {
            if (this.IsClosed)
                return;
            // Config fills Attributes after construction, so they are copied to the properties
            // here, on the first write.
            this.ApplyConfigOnlyOnce();
            // The stack is captured here on the calling thread, because the worker thread's own
            // stack would not show the caller.
            var record = new Record
            {
                DateTime = DateTime.Now,
                StackTrace = new StackTrace(),
                Data = data,
                Message = message,
                MessageOnly = messageOnly
            };
            lock (this.Sync)
            {
                this.Queue.Enqueue(record);
                // Starts the worker on the first write. The check and Start are inside the lock, so
                // only one thread can start the worker.
                if ((this.Worker.ThreadState & System.Threading.ThreadState.Unstarted) == 0)
                    return;
                this.Worker.Start();
            }
        }

        private void InternalWrite(Record record)
        {
            try
            {
                Directory.CreateDirectory(this.FolderPath);
                // Log files last written before this cutoff are deleted in the loop below.
                var limit = this.GetLimitDateTime(record.DateTime, this.Split, this.KeepSpan);
                // Only a file named as this listener names its logs (a prefix of the split's
                // length, BaseFileName, ".log") counts as a log; other files in the folder are kept.
                var name = Path.GetFileName(this.BuildFilePath(record));
                foreach (var i in Directory.EnumerateFiles(this.FolderPath).Select(o => new FileInfo(o)).Where(o => o.Name.Length == name.Length && o.Name.EndsWith(this.BaseFileName + ".log", StringComparison.Ordinal)))
                {
                    // A file that is still being appended to has a recent last write time, so it
                    // survives whatever its name prefix says.
                    if (i.LastWriteTime < limit)
                        i.Delete();
                }
                // Appending creates the file if it is missing, so a new file starts with each
                // split period.
                File.AppendAllText(new FileInfo(this.BuildFilePath(record)).FullName, record.GetOutputText(), Encoding.UTF8);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Cutoff is the record time minus span units of the split. For example, Day with span 31
        /// written on 2020-03-31 gives 2020-02-29. With None the cutoff is DateTime.MinValue, so
        /// the single log file is never deleted.
        /// </summary>
        private DateTime GetLimitDateTime(DateTime dateTime, SplitType split, Int32 span)
        {
            if (split == SplitType.Minute)
                return dateTime.AddMinutes(-span);
            if (split == SplitType.Hour)
                return dateTime.AddHours(-span);
            if (split == SplitType.Day)
                return dateTime.AddDays(-span);
            if (split == SplitType.Month)
                return dateTime.AddMonths(-span);
            return DateTime.MinValue;
        }

        /// <summary>
        /// For example, Hour gives yyyyMMddHH and a space, so a BaseFileName of app yields names
        /// like yyyyMMddHH app.log; None gives no prefix and therefore a single file.
        /// </summary>
        private String BuildPrefix(DateTime dateTime, SplitType split)
        {
            var spliter = " ";
            if (split == SplitType.Minute)
                return dateTime.ToString("yyyyMMddHHmm") + spliter;
            if (split == SplitType.Hour)
                return dateTime.ToString("yyyyMMddHH") + spliter;
            if (split == SplitType.Day)
                return dateTime.ToString("yyyyMMdd") + spliter;
            if (split == SplitType.Month)
                return dateTime.ToString("yyyyMM") + spliter;
            return String.Empty;
        }

        private String BuildFilePath(Record record)
        {
            var fileName = new StringBuilder().Append(this.BuildPrefix(record.DateTime, this.Split)).AppendFormat("{0}.log", this.BaseFileName).ToString();
            return Path.Combine(this.FolderPath, fileName);
        }

        /// <summary>
        /// Adds these names to the base set, because trace config rejects listener attributes that
        /// are not listed as supported.
        /// </summary>
        protected override String[] GetSupportedAttributes()
        {
            var attrs = Enumerable.Empty<String>().Concat(base.GetSupportedAttributes() ?? Enumerable.Empty<String>()).ToList();
            attrs.Add(AttributeName.Folder);
            attrs.Add(AttributeName.BaseFileName);
            attrs.Add(AttributeName.Split);
            attrs.Add(AttributeName.KeepSpan);
            return attrs.ToArray();
        }

        private void ApplyConfigOnlyOnce()
        {
            // The attributes are cleared after the first pass, so this check turns every later
            // call into a no-op.
            if (this.Attributes.Count == 0)
                return;
            if (this.Attributes.ContainsKey(AttributeName.Folder))
                this.FolderPath = this.Attributes[AttributeName.Folder];
            if (this.Attributes.ContainsKey(AttributeName.BaseFileName))
                this.BaseFileName = this.Attributes[AttributeName.BaseFileName];
            if (this.Attributes.ContainsKey(AttributeName.Split))
            {
                SplitType value = this.Split;
                // An unparsable value leaves the current Split in place; the KeepSpan parse below
                // works the same way.
                if (Enum.TryParse<SplitType>(this.Attributes[AttributeName.Split], out value))
                    this.Split = value;
            }
            if (this.Attributes.ContainsKey(AttributeName.KeepSpan))
            {
                Int32 value = this.KeepSpan;
                if (Int32.TryParse(this.Attributes[AttributeName.KeepSpan], out value))
                    this.KeepSpan = value;
            }
            this.Attributes.Clear();
        }

        public override void Close()
        {
            // New writes are refused first, and then the worker is told to stop once the queue is
            // empty.
            this.IsClosed = true;
            this.IsCancelRequest = true;
            // Spins until the worker ends; if no write ever started the worker, IsAlive is false
            // and this returns at once.
            while (this.Worker.IsAlive)
            {
                Thread.Sleep(0);
            }
            base.Close();
        }

        /// <summary>
        /// One queued write, holding the time, stack and text from the moment it was traced.
        /// </summary>
        private class Record
        {
            public Record()
            {
                this.DateTime = default(DateTime);
                this.StackTrace = null;
                this.Message = String.Empty;
                this.Data = null;
                this.MessageOnly = false;
            }

            public DateTime DateTime
            {
                get;
                set;
            }

            public String Message
            {
                get;
                set;
            }

            public StackTrace StackTrace
            {
                get;
                set;
            }

            public Object[] Data
            {
                get;
                set;
            }

            public Boolean MessageOnly
            {
                get;
                set;
            }

            /// <summary>
            /// Finds the caller of the trace API: takes the outermost frame whose method belongs to
            /// Trace, Debug or TraceSource, then the next frame outward, skipping types whose name
            /// starts with &lt;&gt;.
            /// </summary>
            private StackFrame GetTargetFrame()
            {
                var info = this.StackTrace.GetFrames().Select((o, i) => new { Frame = o, Index = i }).Where(o =>
                {
                    var type = o.Frame.GetMethod().DeclaringType;
                    if (type == typeof(Trace) || type == typeof(Debug) || type == typeof(TraceSource))
                        return true;
                    return false;
                }).LastOrDefault();
                if (info == null)
                    return null;
                if (info.Frame == null)
                    return null;
                // If the trace frame is the outermost one, no caller frame exists, so the trace
                // frame itself is used.
                if (info.Index == this.StackTrace.FrameCount - 1)
                    return info.Frame;
                var index = 1;
                StackFrame frame = null;
                // Frames are numbered from the innermost, so info.Index + 1 is the frame that
                // called the trace method.
                while ((frame = this.StackTrace.GetFrame(info.Index + index)).GetMethod().DeclaringType.Name.StartsWith("<>"))
                {
                    index++;
                }
                return frame;
            }

            public String GetOutputText()
            {
                if (this.MessageOnly)
                    return this.Message;
                var targetFrame = this.GetTargetFrame();
                var typeName = targetFrame == null ? String.Empty : targetFrame.GetMethod().DeclaringType.Name;
                var methodName = targetFrame == null ? String.Empty : targetFrame.GetMethod().Name;
                // Writes the round-trip ISO 8601 time, the type name, the method name and the
                // message, separated by tabs.
                var buffer = new StringBuilder().AppendFormat("{0:O}\t{1}\t{2}\t{3}", this.DateTime, typeName, methodName, Message);
                if (this.Data == null)
                    return buffer.ToString();
                foreach (var target in this.Data)
                {
                    if (target == null)
                        continue;
                    // Byte arrays print as hex pairs joined by dashes, such as 0A-FF; other
                    // objects use ToString.
                    if (target.GetType() == typeof(Byte[]))
                        buffer.AppendLine(BitConverter.ToString((Byte[])target));
                    else
                        buffer.AppendLine(target.ToString());
                }
                return buffer.ToString();
            }
        }

        /// <summary>
        /// Chooses both the period in the file name and the unit that KeepSpan counts.
        /// </summary>
        public enum SplitType
        {
            None = 0,

            Minute,

            Hour,

            Day,

            Month
        }

        /// <summary>
        /// The attribute names read from the listener's config element.
        /// </summary>
        private static class AttributeName
        {
            public const String Folder = "folder";

            public const String BaseFileName = "base-filename";

            public const String Split = "split";

            public const String KeepSpan = "keep-span";
        }
    }
}
