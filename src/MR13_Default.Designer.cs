namespace priroza
{
    partial class MR13_Default
    {
        /// <summary>
        /// Required variables of Designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Used resources are cleaned up.
        /// </summary>
        /// <param name="disposing">If it is true managed resource is [ discarding ].</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form of the Windows Generated the code.

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRS10A_Default));
            this.SuspendLayout();
            // 
            // MR13_Default
            // 
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRS10A_Default";
            this.ShowIcon = false;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
