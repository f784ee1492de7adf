namespace CombUtil
{
    partial class CombUtilForm
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblExtCombiner = new System.Windows.Forms.Label();
            this.txtExtCombiner = new System.Windows.Forms.TextBox();
            this.lblNBands = new System.Windows.Forms.Label();
            this.txtNBands = new System.Windows.Forms.TextBox();
            this.lblBandIndex = new System.Windows.Forms.Label();
            this.updBandIndex = new System.Windows.Forms.NumericUpDown();
            this.lblStartFreqKHz = new System.Windows.Forms.Label();
            this.txtStartFreqKHz = new System.Windows.Forms.TextBox();
            this.lblFreqIncKHz = new System.Windows.Forms.Label();
            this.txtFreqIncKHz = new System.Windows.Forms.TextBox();
            this.lblNPoints = new System.Windows.Forms.Label();
            this.txtNPoints = new System.Windows.Forms.TextBox();
            this.lstCombData = new System.Windows.Forms.ListView();
            this.colPoint = new System.Windows.Forms.ColumnHeader();
            this.colFreqMHz = new System.Windows.Forms.ColumnHeader();
            this.colLossDB = new System.Windows.Forms.ColumnHeader();
            this.lblStatusMsg = new System.Windows.Forms.Label();
            this.txtStatusMsg = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.updBandIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // lblExtCombiner
            // 
            this.lblExtCombiner.AutoSize = true;
            this.lblExtCombiner.Location = new System.Drawing.Point(12, 15);
            this.lblExtCombiner.Name = "lblExtCombiner";
            this.lblExtCombiner.TabIndex = 0;
            this.lblExtCombiner.Text = "Combiner";
            // 
            // txtExtCombiner
            // 
            this.txtExtCombiner.Location = new System.Drawing.Point(100, 12);
            this.txtExtCombiner.Name = "txtExtCombiner";
            this.txtExtCombiner.ReadOnly = true;
            this.txtExtCombiner.Size = new System.Drawing.Size(460, 20);
            this.txtExtCombiner.TabIndex = 1;
            // 
            // lblNBands
            // 
            this.lblNBands.AutoSize = true;
            this.lblNBands.Location = new System.Drawing.Point(12, 45);
            this.lblNBands.Name = "lblNBands";
            this.lblNBands.TabIndex = 2;
            this.lblNBands.Text = "Bands";
            // 
            // txtNBands
            // 
            this.txtNBands.Location = new System.Drawing.Point(100, 42);
            this.txtNBands.Name = "txtNBands";
            this.txtNBands.ReadOnly = true;
            this.txtNBands.Size = new System.Drawing.Size(60, 20);
            this.txtNBands.TabIndex = 3;
            // 
            // lblBandIndex
            // 
            this.lblBandIndex.AutoSize = true;
            this.lblBandIndex.Location = new System.Drawing.Point(180, 45);
            this.lblBandIndex.Name = "lblBandIndex";
            this.lblBandIndex.TabIndex = 4;
            this.lblBandIndex.Text = "Band";
            // 
            // updBandIndex
            // 
            this.updBandIndex.Location = new System.Drawing.Point(230, 42);
            this.updBandIndex.Name = "updBandIndex";
            this.updBandIndex.Size = new System.Drawing.Size(60, 20);
            this.updBandIndex.TabIndex = 5;
            this.updBandIndex.ValueChanged += new System.EventHandler(this.updBandIndex_ValueChanged);
            // 
            // lblStartFreqKHz
            // 
            this.lblStartFreqKHz.AutoSize = true;
            this.lblStartFreqKHz.Location = new System.Drawing.Point(12, 75);
            this.lblStartFreqKHz.Name = "lblStartFreqKHz";
            this.lblStartFreqKHz.TabIndex = 6;
            this.lblStartFreqKHz.Text = "Start (kHz)";
            // 
            // txtStartFreqKHz
            // 
            this.txtStartFreqKHz.Location = new System.Drawing.Point(100, 72);
            this.txtStartFreqKHz.Name = "txtStartFreqKHz";
            this.txtStartFreqKHz.ReadOnly = true;
            this.txtStartFreqKHz.Size = new System.Drawing.Size(90, 20);
            this.txtStartFreqKHz.TabIndex = 7;
            // 
            // lblFreqIncKHz
            // 
            this.lblFreqIncKHz.AutoSize = true;
            this.lblFreqIncKHz.Location = new System.Drawing.Point(210, 75);
            this.lblFreqIncKHz.Name = "lblFreqIncKHz";
            this.lblFreqIncKHz.TabIndex = 8;
            this.lblFreqIncKHz.Text = "Step (kHz)";
            // 
            // txtFreqIncKHz
            // 
            this.txtFreqIncKHz.Location = new System.Drawing.Point(280, 72);
            this.txtFreqIncKHz.Name = "txtFreqIncKHz";
            this.txtFreqIncKHz.ReadOnly = true;
            this.txtFreqIncKHz.Size = new System.Drawing.Size(90, 20);
            this.txtFreqIncKHz.TabIndex = 9;
            // 
            // lblNPoints
            // 
            this.lblNPoints.AutoSize = true;
            this.lblNPoints.Location = new System.Drawing.Point(390, 75);
            this.lblNPoints.Name = "lblNPoints";
            this.lblNPoints.TabIndex = 10;
            this.lblNPoints.Text = "Points";
            // 
            // txtNPoints
            // 
            this.txtNPoints.Location = new System.Drawing.Point(440, 72);
            this.txtNPoints.Name = "txtNPoints";
            this.txtNPoints.ReadOnly = true;
            this.txtNPoints.Size = new System.Drawing.Size(60, 20);
            this.txtNPoints.TabIndex = 11;
            // 
            // lstCombData
            // 
            this.lstCombData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPoint,
            this.colFreqMHz,
            this.colLossDB});
            this.lstCombData.FullRowSelect = true;
            this.lstCombData.Location = new System.Drawing.Point(12, 105);
            this.lstCombData.Name = "lstCombData";
            this.lstCombData.Size = new System.Drawing.Size(548, 240);
            this.lstCombData.TabIndex = 12;
            this.lstCombData.View = System.Windows.Forms.View.Details;
            // 
            // colPoint
            // 
            this.colPoint.Text = "Point";
            this.colPoint.Width = 60;
            // 
            // colFreqMHz
            // 
            this.colFreqMHz.Text = "Frequency (MHz)";
            this.colFreqMHz.Width = 160;
            // 
            // colLossDB
            // 
            this.colLossDB.Text = "Loss (dB)";
            this.colLossDB.Width = 160;
            // 
            // lblStatusMsg
            // 
            this.lblStatusMsg.AutoSize = true;
            this.lblStatusMsg.Location = new System.Drawing.Point(12, 358);
            this.lblStatusMsg.Name = "lblStatusMsg";
            this.lblStatusMsg.TabIndex = 13;
            this.lblStatusMsg.Text = "Status";
            // 
            // txtStatusMsg
            // 
            this.txtStatusMsg.Location = new System.Drawing.Point(12, 375);
            this.txtStatusMsg.Multiline = true;
            this.txtStatusMsg.Name = "txtStatusMsg";
            this.txtStatusMsg.ReadOnly = true;
            this.txtStatusMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStatusMsg.Size = new System.Drawing.Size(548, 60);
            this.txtStatusMsg.TabIndex = 14;
            // 
            // CombUtilForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 447);
            this.Controls.Add(this.txtStatusMsg);
            this.Controls.Add(this.lblStatusMsg);
            this.Controls.Add(this.lstCombData);
            this.Controls.Add(this.txtNPoints);
            this.Controls.Add(this.lblNPoints);
            this.Controls.Add(this.txtFreqIncKHz);
            this.Controls.Add(this.lblFreqIncKHz);
            this.Controls.Add(this.txtStartFreqKHz);
            this.Controls.Add(this.lblStartFreqKHz);
            this.Controls.Add(this.updBandIndex);
            this.Controls.Add(this.lblBandIndex);
            this.Controls.Add(this.txtNBands);
            this.Controls.Add(this.lblNBands);
            this.Controls.Add(this.txtExtCombiner);
            this.Controls.Add(this.lblExtCombiner);
            this.Name = "CombUtilForm";
            this.Text = "Combiner Utility";
            ((System.ComponentModel.ISupportInitialize)(this.updBandIndex)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblExtCombiner;
        public System.Windows.Forms.TextBox txtExtCombiner;
        private System.Windows.Forms.Label lblNBands;
        public System.Windows.Forms.TextBox txtNBands;
        private System.Windows.Forms.Label lblBandIndex;
        public System.Windows.Forms.NumericUpDown updBandIndex;
        private System.Windows.Forms.Label lblStartFreqKHz;
        public System.Windows.Forms.TextBox txtStartFreqKHz;
        private System.Windows.Forms.Label lblFreqIncKHz;
        public System.Windows.Forms.TextBox txtFreqIncKHz;
        private System.Windows.Forms.Label lblNPoints;
        public System.Windows.Forms.TextBox txtNPoints;
        public System.Windows.Forms.ListView lstCombData;
        private System.Windows.Forms.ColumnHeader colPoint;
        private System.Windows.Forms.ColumnHeader colFreqMHz;
        private System.Windows.Forms.ColumnHeader colLossDB;
        private System.Windows.Forms.Label lblStatusMsg;
        public System.Windows.Forms.TextBox txtStatusMsg;
    }
}
