// Stand-in for the .NET Framework chart control (System.Windows.Forms.DataVisualization.Charting):
// legends, titles and the chart's named collections.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Legend
    {
        public Legend() { }

        public Legend(string name)
        {
            this.Name = name;
        }

        public string Name { get; set; }
        public Color BackColor { get; set; }
        public Docking Docking { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class Title
    {
        public string Name { get; set; }

        /// <summary>Drawn centred above the chart area; an empty text takes no room.</summary>
        public string Text { get; set; } = string.Empty;
    }

    /// <summary>
    /// A list of chart elements that can also be looked up by name. A name may be in it once (empty
    /// names excepted); every change redraws the chart.
    /// </summary>
    public class NamedElementCollection<T> : Collection<T> where T : class
    {
        private readonly Func<T, string> nameOf;
        internal readonly Action Changed;

        internal NamedElementCollection(Func<T, string> nameOf, Action changed)
        {
            this.nameOf = nameOf;
            this.Changed = changed;
        }

        public T this[string name] => this.FindByName(name) ?? throw new ArgumentException($"No element named '{name}'.", nameof(name));

        /// <summary>Null when there is none.</summary>
        public T FindByName(string name) => this.FirstOrDefault(o => this.nameOf(o) == name);

        protected override void InsertItem(int index, T item)
        {
            var name = this.nameOf(item);
            if (!string.IsNullOrEmpty(name) && this.FindByName(name) != null)
            {
                throw new ArgumentException($"An element named '{name}' is already in the collection.", nameof(item));
            }
            base.InsertItem(index, item);
            this.Changed();
        }

        protected override void SetItem(int index, T item) { base.SetItem(index, item); this.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); this.Changed(); }
        protected override void ClearItems() { base.ClearItems(); this.Changed(); }
    }

    public class SeriesCollection : NamedElementCollection<Series>
    {
        internal SeriesCollection(Action changed) : base(o => o.Name, changed) { }

        /// <summary>Points added to a series in the chart redraw it too.</summary>
        protected override void InsertItem(int index, Series item)
        {
            base.InsertItem(index, item);
            item.Points.Changed = this.Changed;
        }
    }

    public class TitleCollection : NamedElementCollection<Title>
    {
        internal TitleCollection(Action changed) : base(o => o.Name, changed) { }

        public Title Add(string name)
        {
            var title = new Title { Name = name };
            this.Add(title);
            return title;
        }
    }
}
