namespace AlmeLin
{
    partial class TwitterTimeLines
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.ListView lvTimeLines;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lvTimeLines = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvTimeLines
            // 
            this.lvTimeLines.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvTimeLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTimeLines.FullRowSelect = true;
            this.lvTimeLines.Name = "lvTimeLines";
            this.lvTimeLines.ShowItemToolTips = true;
            this.lvTimeLines.View = System.Windows.Forms.View.Details;
            this.columnHeader1.Text = "From";
            this.columnHeader1.Width = 90;
            this.columnHeader2.Text = "Tweet";
            this.columnHeader2.Width = 220;
            this.columnHeader3.Text = "Date";
            this.columnHeader3.Width = 90;
            // 
            // TwitterTimeLines
            // 
            this.Controls.Add(this.lvTimeLines);
            this.Name = "TwitterTimeLines";
            this.Size = new System.Drawing.Size(300, 400);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
