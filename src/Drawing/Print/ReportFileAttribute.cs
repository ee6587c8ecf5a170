/*
 * Field attribute carrying one name string, set only through its constructor.
 */
namespace MileNix.Drawing.Print {
    /// <summary>
    /// Fields only, and at most once each, since AllowMultiple defaults to false.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class ReportFileAttribute : System.Attribute
    {
        public ReportFileAttribute(string name) {
            this.Name = name;
        }
 
        public string Name { get; private set; }
    }
}
