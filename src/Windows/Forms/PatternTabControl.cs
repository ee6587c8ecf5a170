/*
 * Tab control with a list page at index 0, followed by 200 numbered pattern pages that share a
 * single PatternControl editor. The editor is moved onto whichever numbered page is selected.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using MileNix.C1Grid;

namespace MileNix.Windows.Forms
{
    public class PatternTabControl : TabControl
    {
        public PatternTabControl()
        {
            Pattern = new PatternControl() { Dock = DockStyle.Fill };
            PatternList = new PatternListGrid() { Dock = DockStyle.Fill };
            PatternList.SetupRowCol();
        }

        public PatternControl Pattern { get; private set; }

        public PatternListGrid PatternList { get; private set; }

        [Browsable(true)]
        [Localizable(true)]
        public string PatternListName { get; set; }

        /// <summary>
        /// Index 0 is the list page, so numbered tabs map directly to pattern numbers: tab "5" is
        /// SelectedIndex 5, which gives PatternNum 5.
        /// </summary>
        public int PatternNum
        {
            get { return this.SelectedIndex; }
        }

        /// <summary>
        /// Expected to run once, after PatternListName is set. Each call appends another 201 pages,
        /// and the editor starts on page 1.
        /// </summary>
        public void BuildTabPages()
        {
            this.TabPages.Add(new TabPage(this.PatternListName));
            Enumerable.Range(1, 200).ToList()
                .ForEach(o => this.TabPages.Add(o.ToString()));
            this.TabPages[0].Controls.Add(PatternList);
            this.TabPages[1].Controls.Add(Pattern);
        }

        /// <summary>
        /// The list page keeps its grid permanently, so it needs no editor handling.
        /// </summary>
        protected override void OnSelected(TabControlEventArgs e)
        {
            if (e.TabPageIndex == 0)
            {
                base.OnSelected(e);
                return;
            }

            if (e.Action == TabControlAction.Selecting)
            {
                e.TabPage.Controls.Remove(Pattern);
            }

            if (e.Action == TabControlAction.Selected)
            {
                // A control has one parent, so adding the shared editor here takes it off the page
                // it was on before.
                e.TabPage.Controls.Add(Pattern);
            }

            base.OnSelected(e);
        }
    }
}
