namespace machetaSTD
{
    partial class machetaSTD
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageSTD = new System.Windows.Forms.TabPage();
            this.dataGridViewSTD = new System.Windows.Forms.DataGridView();
            this.tabPageNS = new System.Windows.Forms.TabPage();
            this.dataGridViewNS = new System.Windows.Forms.DataGridView();
            this.comboBoxEnergie = new System.Windows.Forms.ComboBox();
            this.checkBoxBKL = new System.Windows.Forms.CheckBox();
            this.buttonSalvare = new System.Windows.Forms.Button();
            this.buttonAutentificare = new System.Windows.Forms.Button();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPageSTD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSTD)).BeginInit();
            this.tabPageNS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNS)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageSTD);
            this.tabControl1.Controls.Add(this.tabPageNS);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(960, 490);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageSTD
            // 
            this.tabPageSTD.Controls.Add(this.dataGridViewSTD);
            this.tabPageSTD.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTD.Name = "tabPageSTD";
            this.tabPageSTD.Size = new System.Drawing.Size(952, 464);
            this.tabPageSTD.TabIndex = 0;
            this.tabPageSTD.Text = "STD";
            this.tabPageSTD.UseVisualStyleBackColor = true;
            // 
            // dataGridViewSTD
            // 
            this.dataGridViewSTD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSTD.Name = "dataGridViewSTD";
            this.dataGridViewSTD.TabIndex = 0;
            this.dataGridViewSTD.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSTD_CellValueChanged);
            this.dataGridViewSTD.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridViewSTD_RowsAdded);
            this.dataGridViewSTD.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridViewSTD_RowsAdded);
            // 
            // tabPageNS
            // 
            this.tabPageNS.Controls.Add(this.dataGridViewNS);
            this.tabPageNS.Location = new System.Drawing.Point(4, 22);
            this.tabPageNS.Name = "tabPageNS";
            this.tabPageNS.Size = new System.Drawing.Size(952, 464);
            this.tabPageNS.TabIndex = 1;
            this.tabPageNS.Text = "NS";
            this.tabPageNS.UseVisualStyleBackColor = true;
            // 
            // dataGridViewNS
            // 
            this.dataGridViewNS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewNS.Name = "dataGridViewNS";
            this.dataGridViewNS.TabIndex = 0;
            // 
            // comboBoxEnergie
            // 
            this.comboBoxEnergie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxEnergie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEnergie.Location = new System.Drawing.Point(12, 512);
            this.comboBoxEnergie.Name = "comboBoxEnergie";
            this.comboBoxEnergie.Size = new System.Drawing.Size(121, 21);
            this.comboBoxEnergie.TabIndex = 1;
            // 
            // checkBoxBKL
            // 
            this.checkBoxBKL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxBKL.AutoSize = true;
            this.checkBoxBKL.Location = new System.Drawing.Point(145, 514);
            this.checkBoxBKL.Name = "checkBoxBKL";
            this.checkBoxBKL.Size = new System.Drawing.Size(46, 17);
            this.checkBoxBKL.TabIndex = 2;
            this.checkBoxBKL.Text = "BKL";
            this.checkBoxBKL.UseVisualStyleBackColor = true;
            // 
            // buttonSalvare
            // 
            this.buttonSalvare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSalvare.Location = new System.Drawing.Point(205, 510);
            this.buttonSalvare.Name = "buttonSalvare";
            this.buttonSalvare.Size = new System.Drawing.Size(100, 25);
            this.buttonSalvare.TabIndex = 3;
            this.buttonSalvare.Text = "Salvare CSV";
            this.buttonSalvare.UseVisualStyleBackColor = true;
            this.buttonSalvare.Click += new System.EventHandler(this.buttonSalvare_Click);
            // 
            // buttonAutentificare
            // 
            this.buttonAutentificare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAutentificare.Location = new System.Drawing.Point(317, 510);
            this.buttonAutentificare.Name = "buttonAutentificare";
            this.buttonAutentificare.Size = new System.Drawing.Size(140, 25);
            this.buttonAutentificare.TabIndex = 4;
            this.buttonAutentificare.Text = "Autentificare HTTPS";
            this.buttonAutentificare.UseVisualStyleBackColor = true;
            this.buttonAutentificare.Click += new System.EventHandler(this.buttonAutentificare_Click);
            // 
            // labelCopyright
            // 
            this.labelCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCopyright.AutoSize = true;
            this.labelCopyright.Location = new System.Drawing.Point(780, 516);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.TabIndex = 5;
            // 
            // machetaSTD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 545);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.buttonAutentificare);
            this.Controls.Add(this.buttonSalvare);
            this.Controls.Add(this.checkBoxBKL);
            this.Controls.Add(this.comboBoxEnergie);
            this.Controls.Add(this.tabControl1);
            this.Name = "machetaSTD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.tabControl1.ResumeLayout(false);
            this.tabPageSTD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSTD)).EndInit();
            this.tabPageNS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageSTD;
        private System.Windows.Forms.DataGridView dataGridViewSTD;
        private System.Windows.Forms.TabPage tabPageNS;
        private System.Windows.Forms.DataGridView dataGridViewNS;
        private System.Windows.Forms.ComboBox comboBoxEnergie;
        private System.Windows.Forms.CheckBox checkBoxBKL;
        private System.Windows.Forms.Button buttonSalvare;
        private System.Windows.Forms.Button buttonAutentificare;
        private System.Windows.Forms.Label labelCopyright;
    }
}
