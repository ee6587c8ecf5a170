/*
 * A user control that groups a pattern name box, a read-only step count box, a pattern grid and a
 * step context menu, and exposes each through a read-only property so containing code can attach
 * behavior. The constructor lays out the designer controls first, then prepares the grid's rows
 * and columns, then fills the context menu with three items. No click handlers are attached here;
 * callers tell the items apart by the names in MenuName.
 */
using System;
using System.Windows.Forms;
using MileNix.C1Grid;

namespace MileNix.Windows.Forms
{
    public partial class PatternControl : UserControl
    {
        /// <summary>
        ///ContextMenuStripのメニュー名を定義する内部クラス
        /// </summary>
        public static class MenuName
        {
            /// <summary>
            /// These strings become each ToolStripMenuItem.Name, so a handler can match the clicked
            /// item without depending on its display text.
            /// </summary>
            public const string Insert = "Insert";
            public const string Delete = "Delete";
            public const string DeleteAfter = "DeleteAfter";
        }

        #region コンストラクタ
        /// <summary>
        /// PatternControlのコンストラクタ。
        /// </summary>
        public PatternControl()
        {
            InitializeComponent();
            // PatternGrid is null until InitializeComponent creates it, so this call and the menu
            // setup must come after it.
            PatternGrid.SetupRowCol();
            SetupContextMenuStrip();

        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 本Controlに含まれる<see cref="PatternGrid"/>を取得します。
        /// </summary>
        public PatternGrid PatternFlexGrid
        {
            get
            {
                return this.PatternGrid;
            }
        }

        public TextBox PatternNameTextBox
        {
            get
            {
                return this.PatternNameBox;
            }
        }

        public TextBox StepCountTextBox
        {
            get
            {
                return this.StepCountBox;
            }
        }
        public ContextMenuStrip OperateStepContextMenuStrip
        {
            get
            {
                return this.OperateStepMenu;
            }
        }

        #endregion

        #region フォーム処理や入力動作の処理

        /// <summary>
        /// フォームのオンロード時に実行します。
        /// </summary>
        /// <param name="e">イベントデータ。
        /// </param>
        protected override void OnLoad(EventArgs e)
        {
            // Only forwards to the base class, so the Load event is still raised.
            base.OnLoad(e);
           
        }
        #endregion



        /// <summary>
        /// コンテキストメニューに挿入・削除・以降削除のメニュー項目を追加します。
        /// </summary>
        private void SetupContextMenuStrip()
        {
            // Items are added as Insert, Delete, DeleteAfter, which fixes their order and index in
            // the menu.
            ToolStripMenuItem toolStripMenuItem_Insert = new ToolStripMenuItem();
            // The display text comes from resources, while Name stays the fixed constant.
            toolStripMenuItem_Insert.Text =
                Properties.OperateStepContextMenu.Insert.ToString();
            toolStripMenuItem_Insert.Name = MenuName.Insert;
            OperateStepMenu.Items.Add(toolStripMenuItem_Insert);

            ToolStripMenuItem toolStripMenuItem_Delete = new ToolStripMenuItem();
            toolStripMenuItem_Delete.Text =
                Properties.OperateStepContextMenu.Delete.ToString();
            toolStripMenuItem_Delete.Name = MenuName.Delete;
            OperateStepMenu.Items.Add(toolStripMenuItem_Delete);

            ToolStripMenuItem toolStripMenuItem_DeleteAfter = new ToolStripMenuItem();
            toolStripMenuItem_DeleteAfter.Text =
                Properties.OperateStepContextMenu.DeleteAfter.ToString();
            toolStripMenuItem_DeleteAfter.Name = MenuName.DeleteAfter;
            OperateStepMenu.Items.Add(toolStripMenuItem_DeleteAfter);
        }

    }
}
