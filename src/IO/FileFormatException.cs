using System;

namespace MileNix.IO
{
    /// <summary>
    /// Thrown when a control or pattern file cannot be read because its content does not follow
    /// the file format. The original error is kept as the inner exception.
    /// </summary>
    [Serializable]
    public class FileFormatException : FormatException
    {
        public FileFormatException()
        {
        }

        public FileFormatException(string message) : base(message)
        {
        }

        public FileFormatException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
