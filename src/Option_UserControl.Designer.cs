using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace CurveFitter_ExcelAddIn
{
    public partial class Option_UserControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Option_UserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Option_UserControl";
            this.Size = new System.Drawing.Size(256, 367);
            this.ResumeLayout(false);

        }
    }
}
