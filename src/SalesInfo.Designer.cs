using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SalesChart {
    partial class SalesInfo : System.Windows.Forms.UserControl {
        internal Button btnQuery;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.RadioButton rbHorizontalCone;
        internal System.Windows.Forms.RadioButton rbHorizontalCylinder;
        internal System.Windows.Forms.RadioButton rbCone;
        internal System.Windows.Forms.RadioButton rbCylinder;
        internal System.Windows.Forms.RadioButton rbCircle;
        internal System.Windows.Forms.RadioButton rbHorizontalBar;
        internal System.Windows.Forms.RadioButton rbVerticalBar;
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing) {
            if ((disposing && (components != null))) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.btnQuery = new System.Windows.Forms.Button();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.rbHorizontalCone = new System.Windows.Forms.RadioButton();
            this.rbHorizontalCylinder = new System.Windows.Forms.RadioButton();
            this.rbCone = new System.Windows.Forms.RadioButton();
            this.rbCylinder = new System.Windows.Forms.RadioButton();
            this.rbCircle = new System.Windows.Forms.RadioButton();
            this.rbHorizontalBar = new System.Windows.Forms.RadioButton();
            this.rbVerticalBar = new System.Windows.Forms.RadioButton();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(53, 10);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 4;
            this.btnQuery.Text = "查詢";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.rbHorizontalCone);
            this.GroupBox1.Controls.Add(this.rbHorizontalCylinder);
            this.GroupBox1.Controls.Add(this.rbCone);
            this.GroupBox1.Controls.Add(this.rbCylinder);
            this.GroupBox1.Controls.Add(this.rbCircle);
            this.GroupBox1.Controls.Add(this.rbHorizontalBar);
            this.GroupBox1.Controls.Add(this.rbVerticalBar);
            this.GroupBox1.Location = new System.Drawing.Point(38, 55);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(104, 247);
            this.GroupBox1.TabIndex = 3;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "圖表類型";
            // 
            // rbHorizontalCone
            // 
            this.rbHorizontalCone.AutoSize = true;
            this.rbHorizontalCone.Location = new System.Drawing.Point(15, 214);
            this.rbHorizontalCone.Name = "rbHorizontalCone";
            this.rbHorizontalCone.Size = new System.Drawing.Size(59, 16);
            this.rbHorizontalCone.TabIndex = 4;
            this.rbHorizontalCone.Text = "橫錐圖";
            this.rbHorizontalCone.UseVisualStyleBackColor = true;
            this.rbHorizontalCone.CheckedChanged += new System.EventHandler(this.rbHorizontalCone_CheckedChanged);
            // 
            // rbHorizontalCylinder
            // 
            this.rbHorizontalCylinder.AutoSize = true;
            this.rbHorizontalCylinder.Location = new System.Drawing.Point(15, 182);
            this.rbHorizontalCylinder.Name = "rbHorizontalCylinder";
            this.rbHorizontalCylinder.Size = new System.Drawing.Size(59, 16);
            this.rbHorizontalCylinder.TabIndex = 3;
            this.rbHorizontalCylinder.Text = "橫柱圖";
            this.rbHorizontalCylinder.UseVisualStyleBackColor = true;
            this.rbHorizontalCylinder.CheckedChanged += new System.EventHandler(this.rbHorizontalCylinder_CheckedChanged);
            // 
            // rbCone
            // 
            this.rbCone.AutoSize = true;
            this.rbCone.Location = new System.Drawing.Point(15, 150);
            this.rbCone.Name = "rbCone";
            this.rbCone.Size = new System.Drawing.Size(59, 16);
            this.rbCone.TabIndex = 3;
            this.rbCone.Text = "圓錐圖";
            this.rbCone.UseVisualStyleBackColor = true;
            this.rbCone.CheckedChanged += new System.EventHandler(this.rbCone_CheckedChanged);
            // 
            // rbCylinder
            // 
            this.rbCylinder.AutoSize = true;
            this.rbCylinder.Location = new System.Drawing.Point(15, 119);
            this.rbCylinder.Name = "rbCylinder";
            this.rbCylinder.Size = new System.Drawing.Size(59, 16);
            this.rbCylinder.TabIndex = 3;
            this.rbCylinder.Text = "圓柱圖";
            this.rbCylinder.UseVisualStyleBackColor = true;
            this.rbCylinder.CheckedChanged += new System.EventHandler(this.rbCylinder_CheckedChanged);
            // 
            // rbCircle
            // 
            this.rbCircle.AutoSize = true;
            this.rbCircle.Location = new System.Drawing.Point(15, 88);
            this.rbCircle.Name = "rbCircle";
            this.rbCircle.Size = new System.Drawing.Size(59, 16);
            this.rbCircle.TabIndex = 2;
            this.rbCircle.Text = "圓形圖";
            this.rbCircle.UseVisualStyleBackColor = true;
            this.rbCircle.CheckedChanged += new System.EventHandler(this.rbCircle_CheckedChanged);
            // 
            // rbHorizontalBar
            // 
            this.rbHorizontalBar.AutoSize = true;
            this.rbHorizontalBar.Location = new System.Drawing.Point(15, 58);
            this.rbHorizontalBar.Name = "rbHorizontalBar";
            this.rbHorizontalBar.Size = new System.Drawing.Size(59, 16);
            this.rbHorizontalBar.TabIndex = 1;
            this.rbHorizontalBar.Text = "橫條圖";
            this.rbHorizontalBar.UseVisualStyleBackColor = true;
            this.rbHorizontalBar.CheckedChanged += new System.EventHandler(this.rbHorizontalBar_CheckedChanged);
            // 
            // rbVerticalBar
            // 
            this.rbVerticalBar.AutoSize = true;
            this.rbVerticalBar.Location = new System.Drawing.Point(15, 27);
            this.rbVerticalBar.Name = "rbVerticalBar";
            this.rbVerticalBar.Size = new System.Drawing.Size(59, 16);
            this.rbVerticalBar.TabIndex = 0;
            this.rbVerticalBar.Text = "直條圖";
            this.rbVerticalBar.UseVisualStyleBackColor = true;
            this.rbVerticalBar.CheckedChanged += new System.EventHandler(this.rbVerticalBar_CheckedChanged);
            // 
            // SalesInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.GroupBox1);
            this.Name = "SalesInfo";
            this.Size = new System.Drawing.Size(177, 316);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
