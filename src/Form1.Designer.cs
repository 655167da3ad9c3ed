namespace MagicShop
{
    partial class Form1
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnGenerateItems = new System.Windows.Forms.Button();
            this.txtFundsUnspent = new System.Windows.Forms.TextBox();
            this.txtMaxPrice = new System.Windows.Forms.TextBox();
            this.txtFundsAvailable = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnAddItemType = new System.Windows.Forms.Button();
            this.btnRemoveItemType = new System.Windows.Forms.Button();
            this.lstInactiveItemTypes = new System.Windows.Forms.ListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lstActiveItemTypes = new System.Windows.Forms.ListBox();
            this.txtOutput = new System.Windows.Forms.RichTextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnGenerateItems);
            this.groupBox1.Controls.Add(this.txtFundsUnspent);
            this.groupBox1.Controls.Add(this.txtMaxPrice);
            this.groupBox1.Controls.Add(this.txtFundsAvailable);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 129);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Funds";
            // 
            // btnGenerateItems
            // 
            this.btnGenerateItems.Location = new System.Drawing.Point(9, 97);
            this.btnGenerateItems.Name = "btnGenerateItems";
            this.btnGenerateItems.Size = new System.Drawing.Size(185, 23);
            this.btnGenerateItems.TabIndex = 6;
            this.btnGenerateItems.Text = "Generate Items";
            this.btnGenerateItems.UseVisualStyleBackColor = true;
            this.btnGenerateItems.Click += new System.EventHandler(this.btnGenerateItems_Click);
            // 
            // txtFundsUnspent
            // 
            this.txtFundsUnspent.Location = new System.Drawing.Point(116, 71);
            this.txtFundsUnspent.Name = "txtFundsUnspent";
            this.txtFundsUnspent.ReadOnly = true;
            this.txtFundsUnspent.Size = new System.Drawing.Size(78, 20);
            this.txtFundsUnspent.TabIndex = 5;
            this.txtFundsUnspent.Click += new System.EventHandler(this.txtFundsUnspent_Click);
            // 
            // txtMaxPrice
            // 
            this.txtMaxPrice.Location = new System.Drawing.Point(116, 45);
            this.txtMaxPrice.Name = "txtMaxPrice";
            this.txtMaxPrice.Size = new System.Drawing.Size(78, 20);
            this.txtMaxPrice.TabIndex = 4;
            this.txtMaxPrice.Text = "8,000";
            // 
            // txtFundsAvailable
            // 
            this.txtFundsAvailable.Location = new System.Drawing.Point(116, 19);
            this.txtFundsAvailable.Name = "txtFundsAvailable";
            this.txtFundsAvailable.Size = new System.Drawing.Size(78, 20);
            this.txtFundsAvailable.TabIndex = 3;
            this.txtFundsAvailable.Text = "50,000";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Unspent Funds";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Most Expensive Item";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Available Funds";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnAddItemType);
            this.groupBox2.Controls.Add(this.btnRemoveItemType);
            this.groupBox2.Controls.Add(this.lstInactiveItemTypes);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.lstActiveItemTypes);
            this.groupBox2.Location = new System.Drawing.Point(12, 147);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 216);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Item Types";
            // 
            // btnAddItemType
            // 
            this.btnAddItemType.Location = new System.Drawing.Point(104, 185);
            this.btnAddItemType.Name = "btnAddItemType";
            this.btnAddItemType.Size = new System.Drawing.Size(90, 23);
            this.btnAddItemType.TabIndex = 8;
            this.btnAddItemType.Text = "<- Add";
            this.btnAddItemType.UseVisualStyleBackColor = true;
            this.btnAddItemType.Click += new System.EventHandler(this.btnAddItemType_Click);
            // 
            // btnRemoveItemType
            // 
            this.btnRemoveItemType.Location = new System.Drawing.Point(9, 185);
            this.btnRemoveItemType.Name = "btnRemoveItemType";
            this.btnRemoveItemType.Size = new System.Drawing.Size(90, 23);
            this.btnRemoveItemType.TabIndex = 7;
            this.btnRemoveItemType.Text = "Remove ->";
            this.btnRemoveItemType.UseVisualStyleBackColor = true;
            this.btnRemoveItemType.Click += new System.EventHandler(this.btnRemoveItemType_Click);
            // 
            // lstInactiveItemTypes
            // 
            this.lstInactiveItemTypes.FormattingEnabled = true;
            this.lstInactiveItemTypes.Location = new System.Drawing.Point(104, 32);
            this.lstInactiveItemTypes.Name = "lstInactiveItemTypes";
            this.lstInactiveItemTypes.Size = new System.Drawing.Size(90, 147);
            this.lstInactiveItemTypes.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(101, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Not For Sale";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "For Sale";
            // 
            // lstActiveItemTypes
            // 
            this.lstActiveItemTypes.FormattingEnabled = true;
            this.lstActiveItemTypes.Location = new System.Drawing.Point(9, 32);
            this.lstActiveItemTypes.Name = "lstActiveItemTypes";
            this.lstActiveItemTypes.Size = new System.Drawing.Size(90, 147);
            this.lstActiveItemTypes.TabIndex = 0;
            // 
            // txtOutput
            // 
            this.txtOutput.Location = new System.Drawing.Point(6, 19);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.Size = new System.Drawing.Size(479, 324);
            this.txtOutput.TabIndex = 3;
            this.txtOutput.Text = "";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtOutput);
            this.groupBox4.Location = new System.Drawing.Point(218, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(491, 351);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Shop Stock";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 373);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Magic Shop";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnGenerateItems;
        private System.Windows.Forms.TextBox txtFundsUnspent;
        private System.Windows.Forms.TextBox txtMaxPrice;
        private System.Windows.Forms.TextBox txtFundsAvailable;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListBox lstActiveItemTypes;
        private System.Windows.Forms.RichTextBox txtOutput;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnAddItemType;
        private System.Windows.Forms.Button btnRemoveItemType;
        private System.Windows.Forms.ListBox lstInactiveItemTypes;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
    }
}
