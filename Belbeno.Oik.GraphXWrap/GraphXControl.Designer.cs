namespace Belbeno.Oik.GraphXWrap {
    public partial class GraphXControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphXControl));
            this.axGraphX1 = new AxGraphDisplayX.AxGraphX();
            ((System.ComponentModel.ISupportInitialize)(this.axGraphX1)).BeginInit();
            this.SuspendLayout();
            // 
            // axGraphX1
            // 
            this.axGraphX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axGraphX1.Location = new System.Drawing.Point(0, 0);
            this.axGraphX1.Name = "axGraphX1";
            this.axGraphX1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axGraphX1.OcxState")));
            this.axGraphX1.Size = new System.Drawing.Size(867, 593);
            this.axGraphX1.TabIndex = 0;
            // 
            // GraphXControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axGraphX1);
            this.Name = "GraphXControl";
            this.Size = new System.Drawing.Size(867, 593);
            ((System.ComponentModel.ISupportInitialize)(this.axGraphX1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AxGraphDisplayX.AxGraphX axGraphX1;
    }
}
