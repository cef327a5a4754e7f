using System;
using System.Windows.Forms;

namespace DorveRia
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.label_tip = new System.Windows.Forms.Label();
            this.label_log = new System.Windows.Forms.Label();
            this.pictureBox_status = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_status)).BeginInit();
            this.SuspendLayout();
            // 
            // label_tip
            // 
            this.label_tip.AutoSize = true;
            this.label_tip.Location = new System.Drawing.Point(120, 28);
            this.label_tip.Name = "label_tip";
            this.label_tip.Size = new System.Drawing.Size(257, 12);
            this.label_tip.TabIndex = 0;
            this.label_tip.Text = "正在升级河鱼浏览器新版本，请稍等片刻。。。";
            // 
            // label_log
            // 
            this.label_log.AutoSize = true;
            this.label_log.Location = new System.Drawing.Point(120, 62);
            this.label_log.Name = "label_log";
            this.label_log.Size = new System.Drawing.Size(185, 12);
            this.label_log.TabIndex = 1;
            this.label_log.Text = "如遇安全卫士阻止，请点击允许！";
            // 
            // pictureBox_status
            // 
            this.pictureBox_status.Image = global::DorveRia.Properties.Resources.update;
            this.pictureBox_status.Location = new System.Drawing.Point(21, 15);
            this.pictureBox_status.Name = "pictureBox_status";
            this.pictureBox_status.Size = new System.Drawing.Size(70, 70);
            this.pictureBox_status.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_status.TabIndex = 2;
            this.pictureBox_status.TabStop = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 104);
            this.Controls.Add(this.pictureBox_status);
            this.Controls.Add(this.label_log);
            this.Controls.Add(this.label_tip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "河鱼浏览器 - 自动升级工具 V1.5";
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_status)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_tip;
        private System.Windows.Forms.Label label_log;
        private System.Windows.Forms.PictureBox pictureBox_status;
    }
}
