/*
 * Hosts a Windows Forms DataGridView inside a WPF control by assigning the grid as the child of
 * formHost, then routes the grid's events to the handlers below. Right-clicks hit-test the grid,
 * record the row and the column's DataPropertyName, and pop up the context menu at the screen
 * point. Left-clicks and key releases only update HitRowIndex. Numeric text cells are painted
 * green when editing starts and their old value is kept in dbOld. The editor turns green or red as
 * its text parses as a double or not, and the cell is set back to white when editing ends.
 */
namespace CommonControls
{
    using System;

    /// <summary>
    /// DataGridView的WPF包装控件，经过特殊处理后可以在WPF的窗体和单元格中采用GDI接口的控件，克服WPF采
    /// 用DirectX输出导致部分控件无法直接利用Windows控件模型的问题。
    /// </summary>
    public partial class DataGridForms
    {
        /// <summary>
        /// Value of the cell as it was when editing began, written by grid_CellBeginEdit; an int
        /// value is stored converted to double.
        /// </summary>
        double dbOld;

        /// <summary>
        /// 窗体类成员变量，右键菜单的菜单项集合。
        /// </summary>
        public System.Windows.Forms.ToolStripItemCollection ContextMenuItems
        {
            // Callers fill the menu through this collection; grid_MouseClick decides what to show
            // purely from how many items it holds.
            get { return this.ContextMenu.Items; }
        }

        /// <summary>
        /// 窗体类成员变量，点击当前表格列的位置。
        /// </summary>
        public int HitColumnIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 窗体类成员变量，点击当前表格行的位置。
        /// </summary>
        public int HitRowIndex
        {
            // Can be -1 after a click outside the data rows, because the hit-test result is stored
            // before any range check.
            get;
            private set;
        }

        public double SectionWidthVaule
        {
            get;
            set;
        }

        /// <summary>
        /// 窗体类成员变量，定义该窗体的右键菜单。
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip ContextMenu
        {
            get;
            private set;
        }

        /// <summary>
        /// Updated only on a right-click over a data row; it is an empty string when the click
        /// falls on the row header, where the column index is negative.
        /// </summary>
        public string HitColumnPropertyName
        {
            set; 
            get;
        }

        public System.Windows.Forms.DataGridView InnerDataGrid
        {
            get;
            private set;
        }

        /// <summary>
        /// 初始化一个 DataGridForms 类的新实例。
        /// </summary>
        public DataGridForms()
        {
            this.InnerDataGrid = new System.Windows.Forms.DataGridView();
            ContextMenu = new System.Windows.Forms.ContextMenuStrip();
            // Setting _contentLoaded before InitializeComponent lets the generated
            // InitializeComponent skip its own load, so the XAML is loaded once, through the
            // explicit URI below.
            this._contentLoaded = true;
            var assemblyName = this.GetType().Assembly.GetName();
            var uriString = String.Format("/{0};v{1};component{2}.xaml",
                                        assemblyName.Name,
                                        assemblyName.Version,
                                        this.GetType().FullName.Replace(assemblyName.Name, null).Replace('.', '/'));

            System.Windows.Application.LoadComponent(this, new System.Uri(uriString, System.UriKind.Relative));
            this.InitializeComponent();
            this.ContextMenu.Name = "contextMenu";
            // The menu is configured after InitializeComponent, so these values take effect even
            // if the XAML load touched the menu.
            this.ContextMenu.Size = new System.Drawing.Size(153, 70);
            this.InnerDataGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grid_KeyUp);
            this.InnerDataGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseClick);
            this.InnerDataGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grid_CellBeginEdit);
            this.InnerDataGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
            this.InnerDataGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellEndEdit);
            this.InnerDataGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.InnerDataGrid_EditingControlShowing);
            // The handlers are attached before the grid is placed in the host, so no grid event is
            // missed once it is shown.
            this.formHost.Child = this.InnerDataGrid;
        }

        private bool IsControlLicensed
        {
            get;
            set;
        }

        /// <summary>
        /// 按键释放事件，用来获取当前所在的行。
        /// </summary>
        protected void grid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // CurrentRow is null when the grid has no current cell, and HitRowIndex then keeps its
            // previous value.
            if (this.InnerDataGrid.CurrentRow != null)
            {
                this.HitRowIndex = this.InnerDataGrid.CurrentRow.Index;
            }
        }

        /// <summary>
        /// 单元格编辑结束事件，恢复单元格的背景色并刷新表格。
        /// </summary>
        protected void grid_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Only text box cells are handled; check box, combo box and other cell types give null
            // here and keep their colour, but the grid is still refreshed.
            System.Windows.Forms.DataGridViewTextBoxCell cell =
                this.InnerDataGrid[e.ColumnIndex, e.RowIndex] as
                System.Windows.Forms.DataGridViewTextBoxCell;

            if (cell != null
                && cell.Style != null
                && cell.Style.BackColor.Equals(System.Drawing.Color.FromArgb(153, 255, 153)))
            {
                cell.Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            }

            this.InnerDataGrid.Refresh();
        }

        /// <summary>
        /// 编辑信息失败事件，失败时不抛出异常。
        /// </summary>
        protected void grid_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            // Conversion or validation failures during editing are swallowed instead of raising an
            // exception dialog.
            e.ThrowException = false;
        }

        /// <summary>
        /// 右键点击单元格事件，获取当前单元格并弹出自定义菜单。
        /// </summary>
        protected void grid_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.DataGridView grid = sender as System.Windows.Forms.DataGridView;

            if (e.Button == System.Windows.Forms.MouseButtons.Right && grid != null)
            {
                System.Windows.Forms.DataGridView.HitTestInfo hitTest = grid.HitTest(e.X, e.Y);
                this.HitRowIndex = hitTest.RowIndex;

                // Clicks on the column header or on empty space give a negative row index, and no
                // menu appears for them.
                if (hitTest.RowIndex < 0 || this.ContextMenu.Items == null)
                {
                    return;
                }

                this.HitColumnPropertyName = hitTest.ColumnIndex >= 0
                    ? grid.Columns[hitTest.ColumnIndex].DataPropertyName
                    : string.Empty;

                // The click point is converted with this control's PointToScreen and then
                // truncated to integers for the Windows Forms menu.
                System.Windows.Point showPoint = this.PointToScreen(new System.Windows.Point(e.X, e.Y));

                // The visible items depend only on how many items the menu holds. With four items
                // the first is hidden, with one item it is shown, and with any other count no menu
                // is shown.
                if (this.ContextMenu.Items.Count == 4)
                {
                    this.ContextMenu.Items[0].Visible = false;
                    this.ContextMenu.Items[1].Visible = true;
                    this.ContextMenu.Items[2].Visible = true;
                    this.ContextMenu.Items[3].Visible = true;
                    this.ContextMenu.Show(new System.Drawing.Point((int)showPoint.X, (int)showPoint.Y));
                }
                else if (this.ContextMenu.Items.Count == 1)
                {
                    this.ContextMenu.Items[0].Visible = true;
                    this.ContextMenu.Show(new System.Drawing.Point((int)showPoint.X, (int)showPoint.Y));
                }
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Left && grid != null)
            {
                // A left-click never shows the menu; it only records the row under the pointer,
                // which is -1 outside the data rows.
                this.HitRowIndex = grid.HitTest(e.X, e.Y).RowIndex;
            }
        }

        /// <summary>
        /// 单元格编辑开始事件，获取当前单元格，数值单元格标记背景色并记录原值。
        /// </summary>
        protected void grid_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            System.Windows.Forms.DataGridViewTextBoxCell currentCell =
                         this.InnerDataGrid[e.ColumnIndex, e.RowIndex] as
                         System.Windows.Forms.DataGridViewTextBoxCell;

            if (currentCell == null)
            {
                return;
            }

            // Only values boxed as double or int count as numeric; strings, decimals and nulls
            // leave the cell unmarked.
            if (!(currentCell.Value is double) && !(currentCell.Value is int))
            {
                return;
            }

            if (currentCell.Style == null)
            {
                return;
            }

            // The green colour set here is the marker that grid_CellEndEdit looks for when it
            // restores white.
            currentCell.Style.BackColor =
                System.Drawing.Color.FromArgb(153, 255, 153);

            if (currentCell.Value is double)
            {
                this.dbOld = (double)currentCell.Value;
            }
            else if (currentCell.Value is int)
            {
                // For example, an int cell holding 42 is turned into the text "42" and stored as
                // 42.0.
                this.dbOld = double.Parse(currentCell.Value.ToString());
            }
        }

        /// <summary>
        /// 编辑控件显示事件，获取当前显示的编辑控件并挂接按键和文本更改事件。
        /// </summary>
        protected void InnerDataGrid_EditingControlShowing(
            object sender, 
            System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
            System.Windows.Forms.DataGridViewTextBoxEditingControl editor =
                e.Control as 
                System.Windows.Forms.DataGridViewTextBoxEditingControl;

            // Only text box editors get the validation handlers; combo box or check box editors
            // are left untouched.
            if (editor == null)
            {
                return;
            }

            // The editing control can be reused from one edit to the next, so the handlers are
            // removed first and each is attached to the same editor only once.
            editor.KeyDown -=
                new System.Windows.Forms.KeyEventHandler(this.editor_KeyDown);
            editor.TextChanged -=
                new System.EventHandler(this.editor_TextChanged);
            editor.KeyDown +=
                new System.Windows.Forms.KeyEventHandler(this.editor_KeyDown);
            editor.TextChanged +=
                new System.EventHandler(this.editor_TextChanged);
        }

        /// <summary>
        /// 编辑按键事件，获取用户按键。
        /// </summary>
        protected void editor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Enter is left unhandled, so the grid still commits the edit and moves on as
                // usual.
                e.Handled = false;
            }
        }

        /// <summary>
        /// 输入文本更改事件，单元格文本发生变化。
        /// </summary>
        protected void editor_TextChanged(object sender, System.EventArgs e)
        {
            double db;
            System.Windows.Forms.Control editor =
                sender as 
                System.Windows.Forms.DataGridViewTextBoxEditingControl;

            if (editor != null)
            {
                // Parsing follows the current culture. For example, "3.5" turns the editor green
                // and "3.5x" turns it red, which gives live feedback before the value is
                // committed.
                if (double.TryParse(editor.Text, out db))
                {
                    editor.BackColor =
                        System.Drawing.Color.FromArgb(153, 255, 153);
                }
                else
                {
                    editor.BackColor =
                        System.Drawing.Color.FromArgb(240, 128, 128);
                }
            }
        }
    }
}
