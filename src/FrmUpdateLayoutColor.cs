/*
 * Shows a small dialog that recolours the pipes of one layer. The chosen colour is kept only as
 * the background of the read-only text box. Clicking the box opens a colour picker that starts
 * from that background. OK writes the colour into every feature whose style is a pipeline style,
 * refreshes the globe once and closes. Cancel closes without touching the layer.
 */
using GeoScene.Globe;
using GeoScene.Data;

using System;
using System.Drawing;
using System.Windows.Forms;
//图层样式窗口，修改图层中管线的颜色


namespace WorldGIS
{
    /// <summary>
    /// Restyles one layer: OK gives every pipe of the layer the colour of the swatch.
    /// </summary>
    public class FrmUpdateLayoutColor : Form
    {
        private Label label1;
        private TextBox textBoxLineColor;
        private Button buttonOK;
        private Button buttonCancel;

        private GSOGlobeControl mGlobeControl;
        private GSOLayer mLayer;

        /// <summary>
        /// The layer becomes the dialog's title through its caption, so a null layer throws here.
        /// </summary>
        public FrmUpdateLayoutColor(GSOGlobeControl globeControl, GSOLayer layer)
        {
            InitializeComponent();
            mGlobeControl = globeControl;
            mLayer = layer;
            this.Text = layer.Caption;
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBoxLineColor = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(29, 27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "线条颜色";
            // 
            // textBoxLineColor
            // 
            this.textBoxLineColor.BackColor = Color.Cyan;
            this.textBoxLineColor.Location = new Point(88, 24);
            this.textBoxLineColor.Name = "textBoxLineColor";
            this.textBoxLineColor.ReadOnly = true;
            this.textBoxLineColor.Size = new Size(95, 21);
            this.textBoxLineColor.TabIndex = 1;
            this.textBoxLineColor.Text = "单击-颜色";
            this.textBoxLineColor.Click += new EventHandler(this.textBoxLineColor_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(29, 64);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(120, 64);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // FrmUpdateLayoutColor
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(224, 106);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxLineColor);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FrmUpdateLayoutColor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void textBoxLineColor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDlg = new ColorDialog();

            // Starting the picker from the swatch lets a cancelled pick leave the colour as it
            // was, cyan until the user picks one.
            colorDlg.Color = this.textBoxLineColor.BackColor;
            if (colorDlg.ShowDialog() == DialogResult.OK)
            {
                this.textBoxLineColor.BackColor = colorDlg.Color;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // 图层中每条管线设为所选颜色
            for (int i = 0; i < mLayer.FeatureCount; i++)
            {
                // Every feature needs a geometry here. Features whose style is any other type are
                // passed over unchanged.
                GSOPipeLineStyle3D pipeLineStyle = mLayer.GetAt(i).Geometry.Style as GSOPipeLineStyle3D;
                if (pipeLineStyle != null)
                {
                    pipeLineStyle.LineColor = this.textBoxLineColor.BackColor;
                }
            }
            // Runs once after the whole loop, not once per feature. It runs even when the layer is
            // empty or has no pipes.
            mGlobeControl.Globe.Refresh();
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
