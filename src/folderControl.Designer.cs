namespace SmartClient
{
    partial class folderControl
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
            this.input_xml = new System.Windows.Forms.TextBox();
            this.btn_xml = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_coleta = new System.Windows.Forms.Button();
            this.input_coleta = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_ncm = new System.Windows.Forms.Button();
            this.input_ncm = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // input_xml
            // 
            this.input_xml.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.input_xml.Location = new System.Drawing.Point(69, 80);
            this.input_xml.Multiline = true;
            this.input_xml.Name = "input_xml";
            this.input_xml.Size = new System.Drawing.Size(313, 36);
            this.input_xml.TabIndex = 0;
            // 
            // btn_xml
            // 
            this.btn_xml.BackColor = System.Drawing.Color.LightGray;
            this.btn_xml.FlatAppearance.BorderSize = 0;
            this.btn_xml.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_xml.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_xml.ForeColor = System.Drawing.Color.Coral;
            this.btn_xml.Location = new System.Drawing.Point(404, 80);
            this.btn_xml.Name = "btn_xml";
            this.btn_xml.Size = new System.Drawing.Size(133, 36);
            this.btn_xml.TabIndex = 1;
            this.btn_xml.Text = "Selecionar";
            this.btn_xml.UseVisualStyleBackColor = false;
            this.btn_xml.Click += new System.EventHandler(this.btn_xml_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(69, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(214, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "Caminho da pasta XMLs";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label2.Location = new System.Drawing.Point(69, 151);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(230, 23);
            this.label2.TabIndex = 5;
            this.label2.Text = "Caminho da pasta Coletas";
            // 
            // btn_coleta
            // 
            this.btn_coleta.BackColor = System.Drawing.Color.LightGray;
            this.btn_coleta.FlatAppearance.BorderSize = 0;
            this.btn_coleta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_coleta.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_coleta.ForeColor = System.Drawing.Color.Coral;
            this.btn_coleta.Location = new System.Drawing.Point(404, 191);
            this.btn_coleta.Name = "btn_coleta";
            this.btn_coleta.Size = new System.Drawing.Size(133, 36);
            this.btn_coleta.TabIndex = 4;
            this.btn_coleta.Text = "Selecionar";
            this.btn_coleta.UseVisualStyleBackColor = false;
            this.btn_coleta.Click += new System.EventHandler(this.btn_coleta_Click);
            // 
            // input_coleta
            // 
            this.input_coleta.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.input_coleta.Location = new System.Drawing.Point(69, 191);
            this.input_coleta.Multiline = true;
            this.input_coleta.Name = "input_coleta";
            this.input_coleta.Size = new System.Drawing.Size(313, 36);
            this.input_coleta.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label3.Location = new System.Drawing.Point(69, 263);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(208, 23);
            this.label3.TabIndex = 8;
            this.label3.Text = "Caminho da pasta NCM";
            // 
            // btn_ncm
            // 
            this.btn_ncm.BackColor = System.Drawing.Color.LightGray;
            this.btn_ncm.FlatAppearance.BorderSize = 0;
            this.btn_ncm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ncm.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ncm.ForeColor = System.Drawing.Color.Coral;
            this.btn_ncm.Location = new System.Drawing.Point(404, 303);
            this.btn_ncm.Name = "btn_ncm";
            this.btn_ncm.Size = new System.Drawing.Size(133, 36);
            this.btn_ncm.TabIndex = 7;
            this.btn_ncm.Text = "Selecionar";
            this.btn_ncm.UseVisualStyleBackColor = false;
            this.btn_ncm.Click += new System.EventHandler(this.btn_ncm_Click);
            // 
            // input_ncm
            // 
            this.input_ncm.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.input_ncm.Location = new System.Drawing.Point(69, 303);
            this.input_ncm.Multiline = true;
            this.input_ncm.Name = "input_ncm";
            this.input_ncm.Size = new System.Drawing.Size(313, 36);
            this.input_ncm.TabIndex = 6;
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.LightGray;
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Font = new System.Drawing.Font("Cambria", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.ForeColor = System.Drawing.Color.Coral;
            this.button4.Location = new System.Drawing.Point(186, 391);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(264, 49);
            this.button4.TabIndex = 9;
            this.button4.Text = "Salvar";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // folderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.button4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_ncm);
            this.Controls.Add(this.input_ncm);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_coleta);
            this.Controls.Add(this.input_coleta);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_xml);
            this.Controls.Add(this.input_xml);
            this.Name = "folderControl";
            this.Size = new System.Drawing.Size(995, 462);
            this.Load += new System.EventHandler(this.folderControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox input_xml;
        private System.Windows.Forms.Button btn_xml;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_coleta;
        private System.Windows.Forms.TextBox input_coleta;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_ncm;
        private System.Windows.Forms.TextBox input_ncm;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.FolderBrowserDialog folderBrowser;
    }
}
