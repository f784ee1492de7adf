namespace LteMessageDecoder
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        #region
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.MessageIdcomboBox = new System.Windows.Forms.ComboBox();
            this.RRCVersionComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.decodeMessagetextBox1 = new System.Windows.Forms.TextBox();
            this.decodeMsgbutton = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.LoadXmlbutton = new System.Windows.Forms.Button();
            this.SaveXmlbutton1 = new System.Windows.Forms.Button();
            this.encodeXmlbutton = new System.Windows.Forms.Button();
            this.RRCMessageradioButton = new System.Windows.Forms.RadioButton();
            this.NasMessageradioButton = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MessageIdcomboBox
            // 
            this.MessageIdcomboBox.AllowDrop = true;
            this.MessageIdcomboBox.Location = new System.Drawing.Point(588, 23);
            this.MessageIdcomboBox.Name = "MessageIdcomboBox";
            this.MessageIdcomboBox.Size = new System.Drawing.Size(121, 21);
            this.MessageIdcomboBox.TabIndex = 0;
            // 
            // RRCVersionComboBox
            // 
            this.RRCVersionComboBox.FormattingEnabled = true;
            this.RRCVersionComboBox.Location = new System.Drawing.Point(347, 23);
            this.RRCVersionComboBox.Name = "RRCVersionComboBox";
            this.RRCVersionComboBox.Size = new System.Drawing.Size(121, 21);
            this.RRCVersionComboBox.TabIndex = 1;
            this.RRCVersionComboBox.SelectedIndexChanged += new System.EventHandler(this.RRCVersionComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(289, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Version";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(523, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "MessageId";
            // 
            // decodeMessagetextBox1
            // 
            this.decodeMessagetextBox1.Location = new System.Drawing.Point(46, 67);
            this.decodeMessagetextBox1.Name = "decodeMessagetextBox1";
            this.decodeMessagetextBox1.Size = new System.Drawing.Size(624, 20);
            this.decodeMessagetextBox1.TabIndex = 4;
            // 
            // decodeMsgbutton
            // 
            this.decodeMsgbutton.Location = new System.Drawing.Point(701, 82);
            this.decodeMsgbutton.Name = "decodeMsgbutton";
            this.decodeMsgbutton.Size = new System.Drawing.Size(110, 23);
            this.decodeMsgbutton.TabIndex = 5;
            this.decodeMsgbutton.Text = "Decode Message";
            this.decodeMsgbutton.UseVisualStyleBackColor = true;
            this.decodeMsgbutton.Click += new System.EventHandler(this.decodeMsgbutton_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(46, 108);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(638, 420);
            this.webBrowser1.TabIndex = 6;
            // 
            // LoadXmlbutton
            // 
            this.LoadXmlbutton.Location = new System.Drawing.Point(701, 147);
            this.LoadXmlbutton.Name = "LoadXmlbutton";
            this.LoadXmlbutton.Size = new System.Drawing.Size(110, 23);
            this.LoadXmlbutton.TabIndex = 7;
            this.LoadXmlbutton.Text = "Load Xml";
            this.LoadXmlbutton.UseVisualStyleBackColor = true;
            this.LoadXmlbutton.Click += new System.EventHandler(this.LoadXmlbutton_Click);
            // 
            // SaveXmlbutton1
            // 
            this.SaveXmlbutton1.Location = new System.Drawing.Point(701, 214);
            this.SaveXmlbutton1.Name = "SaveXmlbutton1";
            this.SaveXmlbutton1.Size = new System.Drawing.Size(110, 23);
            this.SaveXmlbutton1.TabIndex = 8;
            this.SaveXmlbutton1.Text = "Save Xml";
            this.SaveXmlbutton1.UseVisualStyleBackColor = true;
            this.SaveXmlbutton1.Click += new System.EventHandler(this.SaveXmlbutton1_Click);
            // 
            // encodeXmlbutton
            // 
            this.encodeXmlbutton.Location = new System.Drawing.Point(701, 284);
            this.encodeXmlbutton.Name = "encodeXmlbutton";
            this.encodeXmlbutton.Size = new System.Drawing.Size(110, 23);
            this.encodeXmlbutton.TabIndex = 9;
            this.encodeXmlbutton.Text = "Encode Xml";
            this.encodeXmlbutton.UseVisualStyleBackColor = true;
            this.encodeXmlbutton.Click += new System.EventHandler(this.encodeXmlbutton_Click);
            // 
            // RRCMessageradioButton
            // 
            this.RRCMessageradioButton.AutoSize = true;
            this.RRCMessageradioButton.Location = new System.Drawing.Point(37, 13);
            this.RRCMessageradioButton.Name = "RRCMessageradioButton";
            this.RRCMessageradioButton.Size = new System.Drawing.Size(94, 17);
            this.RRCMessageradioButton.TabIndex = 10;
            this.RRCMessageradioButton.TabStop = true;
            this.RRCMessageradioButton.Text = "RRC Message";
            this.RRCMessageradioButton.UseVisualStyleBackColor = true;
            this.RRCMessageradioButton.CheckedChanged += new System.EventHandler(this.RRCMessageradioButton_CheckedChanged);
            // 
            // NasMessageradioButton
            // 
            this.NasMessageradioButton.AutoSize = true;
            this.NasMessageradioButton.Location = new System.Drawing.Point(37, 37);
            this.NasMessageradioButton.Name = "NasMessageradioButton";
            this.NasMessageradioButton.Size = new System.Drawing.Size(93, 17);
            this.NasMessageradioButton.TabIndex = 11;
            this.NasMessageradioButton.TabStop = true;
            this.NasMessageradioButton.Text = "NAS Message";
            this.NasMessageradioButton.UseVisualStyleBackColor = true;
            this.NasMessageradioButton.CheckedChanged += new System.EventHandler(this.NasMessageradioButton_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(10, 9);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(827, 577);
            this.tabControl1.TabIndex = 12;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.RRCVersionComboBox);
            this.tabPage1.Controls.Add(this.MessageIdcomboBox);
            this.tabPage1.Controls.Add(this.NasMessageradioButton);
            this.tabPage1.Controls.Add(this.RRCMessageradioButton);
            this.tabPage1.Controls.Add(this.encodeXmlbutton);
            this.tabPage1.Controls.Add(this.SaveXmlbutton1);
            this.tabPage1.Controls.Add(this.LoadXmlbutton);
            this.tabPage1.Controls.Add(this.webBrowser1);
            this.tabPage1.Controls.Add(this.decodeMsgbutton);
            this.tabPage1.Controls.Add(this.decodeMessagetextBox1);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(819, 551);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "LTE L3 Message Decoder";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(819, 551);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "LTE Security";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(847, 594);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Fenmenia LTE Message Decoder";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button encodeXmlbutton;
        private System.Windows.Forms.RadioButton RRCMessageradioButton;
        private System.Windows.Forms.RadioButton NasMessageradioButton;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private string tempXmlFilePath;
        private System.Windows.Forms.ComboBox MessageIdcomboBox;
        private System.Windows.Forms.ComboBox RRCVersionComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox decodeMessagetextBox1;
        private System.Windows.Forms.Button decodeMsgbutton;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Button LoadXmlbutton;
        private System.Windows.Forms.Button SaveXmlbutton1;
    }
}
