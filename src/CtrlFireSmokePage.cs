/*
 * A settings page that loads the parameters of a particle geometry's emitters into text boxes and
 * pushes each edit back to those emitters. On Load it takes emitter 0 as a ring emitter, with
 * emitters 1 and 2 as extra rings. If emitter 0 is not a ring, it falls back to a point emitter
 * instead. It fills the boxes from the chosen emitter and then attaches the size handlers. Each
 * handler parses its box as a float and checks which emitter fields are set. The main ring or the
 * point emitter gets the plain value, and when emitter3 exists the extra rings get copies or
 * scaled values.
 */
using GeoScene.Globe;
using GeoScene.Data;

using System;
using System.ComponentModel;
using System.Drawing;

using System.IO;
using System.Windows.Forms;
//烟火页面，设置烟火各种参数


namespace WorldGIS
{
    public class CtrlFireSmokePage : UserControl
    {
        private IContainer components;
        private Label label1;
        private TextBox textBoxEmitPerSec;
        private TextBox textBoxSetSizeFixY;
        private Label label2;
        private TextBox textBoxLifeFix;
        private Label label9;
        private TextBox textBoxSetSizeFixX;
        private Label label15;
        private TextBox textBoxColorRndStart;
        private Label label16;
        private TextBox textBoxColorRndEnd;
        private Label label17;
        private TextBox textBoxTexturePath;
        private Label label24;
        private Button buttonTexturePath;
        private Label label26;
        private TextBox textBoxOuterRadius;
        private Label label37;

        /// <summary>
        /// Stored from the constructor; none of the methods below read it.
        /// </summary>
        private GSOGlobeControl mGlobeControl;
        /// <summary>
        /// The geometry to edit; Load only acts on it when its type is GEO_3D_PARTICLE.
        /// </summary>
        private GSOGeometry mGeometry;
        private GSOGeoParticle particle;
        /// <summary>
        /// Main ring emitter (index 0); null when emitter 0 is not a ring, which sends Load to the
        /// point-emitter branch.
        /// </summary>
        private GSORingParticleEmitter emitter;
        private GSORingParticleEmitter emitter2;
        /// <summary>
        /// Set only when emitter 0 is not a ring; handlers test this and emitter independently, so
        /// at most one of the two normally drives an edit.
        /// </summary>
        private GSOPointParticleEmitter emitterPoint;
        /// <summary>
        /// Filled in Load from the chosen emitter's first effector, if it has any.
        /// </summary>
        private GSOParticleEffector effector;
        private GSORingParticleEmitter emitter3;

        /// <summary>
        /// Only stores its arguments; emitter fields stay null until the Load event runs, so edits
        /// made before then change nothing.
        /// </summary>
        public CtrlFireSmokePage(GSOGeometry geometry,GSOGlobeControl globeControl)
        {
            InitializeComponent();
            mGlobeControl = globeControl;
            mGeometry = geometry;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// TextChanged for rate, life, radius and texture path is wired here, before the default
        /// texts are set. Setting EmitPerSec to "60" therefore fires its handler once, but with no
        /// emitter yet checkedDataUserInput returns -1 and nothing is written. The size boxes are
        /// wired only in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBoxEmitPerSec = new TextBox();
            this.textBoxSetSizeFixY = new TextBox();
            this.label2 = new Label();
            this.textBoxLifeFix = new TextBox();
            this.label9 = new Label();
            this.textBoxSetSizeFixX = new TextBox();
            this.label15 = new Label();
            this.textBoxColorRndStart = new TextBox();
            this.label16 = new Label();
            this.textBoxColorRndEnd = new TextBox();
            this.label17 = new Label();
            this.textBoxTexturePath = new TextBox();
            this.label24 = new Label();
            this.buttonTexturePath = new Button();
            this.label26 = new Label();
            this.textBoxOuterRadius = new TextBox();
            this.label37 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(65, 65);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "粒子宽度";
            // 
            // textBoxEmitPerSec
            // 
            this.textBoxEmitPerSec.Location = new Point(124, 116);
            this.textBoxEmitPerSec.Name = "textBoxEmitPerSec";
            this.textBoxEmitPerSec.Size = new Size(95, 21);
            this.textBoxEmitPerSec.TabIndex = 1;
            this.textBoxEmitPerSec.Text = "60";
            this.textBoxEmitPerSec.TextChanged += new EventHandler(this.textBoxEmitPerSec_TextChanged_1);
            // 
            // textBoxSetSizeFixY
            // 
            this.textBoxSetSizeFixY.Location = new Point(124, 89);
            this.textBoxSetSizeFixY.Name = "textBoxSetSizeFixY";
            this.textBoxSetSizeFixY.Size = new Size(94, 21);
            this.textBoxSetSizeFixY.TabIndex = 3;
            this.textBoxSetSizeFixY.Text = "20";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(65, 92);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "粒子高度";
            // 
            // textBoxLifeFix
            // 
            this.textBoxLifeFix.Location = new Point(124, 228);
            this.textBoxLifeFix.Name = "textBoxLifeFix";
            this.textBoxLifeFix.Size = new Size(95, 21);
            this.textBoxLifeFix.TabIndex = 17;
            this.textBoxLifeFix.Text = "2.0";
            this.textBoxLifeFix.TextChanged += new EventHandler(this.textBoxLifeFix_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(53, 231);
            this.label9.Name = "label9";
            this.label9.Size = new Size(59, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "烟火高度 ";
            // 
            // textBoxSetSizeFixX
            // 
            this.textBoxSetSizeFixX.Location = new Point(124, 62);
            this.textBoxSetSizeFixX.Name = "textBoxSetSizeFixX";
            this.textBoxSetSizeFixX.Size = new Size(94, 21);
            this.textBoxSetSizeFixX.TabIndex = 27;
            this.textBoxSetSizeFixX.Text = "20";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(53, 119);
            this.label15.Name = "label15";
            this.label15.Size = new Size(65, 12);
            this.label15.TabIndex = 28;
            this.label15.Text = "每秒粒子数";
            // 
            // textBoxColorRndStart
            // 
            this.textBoxColorRndStart.BackColor = Color.Cyan;
            this.textBoxColorRndStart.ImeMode = ImeMode.NoControl;
            this.textBoxColorRndStart.Location = new Point(124, 146);
            this.textBoxColorRndStart.Name = "textBoxColorRndStart";
            this.textBoxColorRndStart.ReadOnly = true;
            this.textBoxColorRndStart.Size = new Size(95, 21);
            this.textBoxColorRndStart.TabIndex = 31;
            this.textBoxColorRndStart.Text = "单击-颜色";
            this.textBoxColorRndStart.Click += new EventHandler(this.textBoxColorRndStart_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(41, 149);
            this.label16.Name = "label16";
            this.label16.Size = new Size(77, 12);
            this.label16.TabIndex = 30;
            this.label16.Text = "粒子起始颜色";
            // 
            // textBoxColorRndEnd
            // 
            this.textBoxColorRndEnd.BackColor = Color.Cyan;
            this.textBoxColorRndEnd.Location = new Point(124, 174);
            this.textBoxColorRndEnd.Name = "textBoxColorRndEnd";
            this.textBoxColorRndEnd.ReadOnly = true;
            this.textBoxColorRndEnd.Size = new Size(95, 21);
            this.textBoxColorRndEnd.TabIndex = 33;
            this.textBoxColorRndEnd.Text = "单击-颜色";
            this.textBoxColorRndEnd.Click += new EventHandler(this.textBoxColorRndEnd_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(41, 177);
            this.label17.Name = "label17";
            this.label17.Size = new Size(77, 12);
            this.label17.TabIndex = 32;
            this.label17.Text = "粒子终止颜色";
            // 
            // textBoxTexturePath
            // 
            this.textBoxTexturePath.Location = new Point(124, 37);
            this.textBoxTexturePath.Name = "textBoxTexturePath";
            this.textBoxTexturePath.Size = new Size(95, 21);
            this.textBoxTexturePath.TabIndex = 48;
            this.textBoxTexturePath.TextChanged += new EventHandler(this.textBoxTexturePath_TextChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point(65, 37);
            this.label24.Name = "label24";
            this.label24.Size = new Size(53, 12);
            this.label24.TabIndex = 47;
            this.label24.Text = "图片路径";
            // 
            // buttonTexturePath
            // 
            this.buttonTexturePath.Location = new Point(229, 37);
            this.buttonTexturePath.Name = "buttonTexturePath";
            this.buttonTexturePath.Size = new Size(54, 23);
            this.buttonTexturePath.TabIndex = 49;
            this.buttonTexturePath.Text = "...";
            this.buttonTexturePath.UseVisualStyleBackColor = true;
            this.buttonTexturePath.Click += new EventHandler(this.buttonTexturePath_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new Point(240, 231);
            this.label26.Name = "label26";
            this.label26.Size = new Size(0, 12);
            this.label26.TabIndex = 58;
            // 
            // textBoxOuterRadius
            // 
            this.textBoxOuterRadius.Location = new Point(124, 201);
            this.textBoxOuterRadius.Name = "textBoxOuterRadius";
            this.textBoxOuterRadius.Size = new Size(95, 21);
            this.textBoxOuterRadius.TabIndex = 71;
            this.textBoxOuterRadius.Text = "30";
            this.textBoxOuterRadius.TextChanged += new EventHandler(this.textBoxOuterRadius_TextChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new Point(41, 204);
            this.label37.Name = "label37";
            this.label37.Size = new Size(77, 12);
            this.label37.TabIndex = 72;
            this.label37.Text = "烟火水平半径";
            // 
            // CtrlFireSmokePage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label37);
            this.Controls.Add(this.textBoxOuterRadius);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.buttonTexturePath);
            this.Controls.Add(this.textBoxTexturePath);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.textBoxColorRndEnd);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.textBoxColorRndStart);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.textBoxSetSizeFixX);
            this.Controls.Add(this.textBoxLifeFix);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBoxSetSizeFixY);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxEmitPerSec);
            this.Controls.Add(this.label1);
            this.Name = "CtrlFireSmokePage";
            this.Size = new Size(334, 334);
            this.Load += new EventHandler(this.CtrlFireSmokePage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Reads the emitters of the geometry and shows their current values; nothing happens
        /// unless the geometry is a particle with at least one emitter.
        /// </summary>
        void CtrlFireSmokePage_Load(object sender, EventArgs e)
        {
            if (mGeometry != null && mGeometry.Type == GSGeoType.GEO_3D_PARTICLE)
            {
                particle = mGeometry as GSOGeoParticle;
                if (particle.GetEmitterCount() >0)
                {
                   
                    // In the ring layout, index 0 is the main ring and indexes 1 and 2 are extra
                    // rings. The "as" cast yields null for an emitter of another type, and later
                    // code checks emitter3, or emitter2 itself, before touching emitter2 or emitter3.
                    emitter = particle.GetEmitterAt(0) as GSORingParticleEmitter;//从第0个开始
                    emitter2 = particle.GetEmitterAt(1) as GSORingParticleEmitter;
                    emitter3 = particle.GetEmitterAt(2) as GSORingParticleEmitter;
                    if (emitter == null)
                    {
                        // Point-emitter fallback: the size, life and rate boxes are filled, but
                        // the color boxes are disabled.
                        emitterPoint = particle.GetEmitterAt(0) as GSOPointParticleEmitter;//如果第一个为点状发射
                        if (emitterPoint!=null)

                        {
                            textBoxSetSizeFixX.Text = emitterPoint.SizeFix.X.ToString();
                            textBoxSetSizeFixY.Text = emitterPoint.SizeFix.Y.ToString();
                            // The life and rate handlers stay attached in this branch, so these
                            // two assignments feed the values just read back into emitterPoint.
                            textBoxLifeFix.Text = emitterPoint.LifeFix.ToString();
                            textBoxEmitPerSec.Text = emitterPoint.EmitPerSec.ToString();

                            this.textBoxColorRndStart.Enabled = false;
                            this.textBoxColorRndEnd.Enabled = false;//不可更改颜色

                            if (emitterPoint.GetEffectorCount() > 0)
                            {
                                effector = emitterPoint.GetEffectorAt(0);
                            }

                            // The size handlers are attached only after both size boxes are
                            // filled, so loading does not call SetSizeFix.
                            this.textBoxSetSizeFixX.TextChanged += new EventHandler(textBoxSetSizeFixX_TextChanged);
                            this.textBoxSetSizeFixY.TextChanged += new EventHandler(textBoxSetSizeFixY_TextChanged);

                        }
                    }
                    else
                    {
                        textBoxSetSizeFixX.Text = emitter.SizeFix.X.ToString();
                        textBoxSetSizeFixY.Text = emitter.SizeFix.Y.ToString();
                        // The life, rate and radius handlers are unhooked while their boxes are
                        // filled, so loading writes nothing back to the rings.
                        this.textBoxLifeFix.TextChanged -= new EventHandler(this.textBoxLifeFix_TextChanged);
                        this.textBoxEmitPerSec.TextChanged -= new EventHandler(this.textBoxEmitPerSec_TextChanged_1);
                        this.textBoxOuterRadius.TextChanged -= new EventHandler(this.textBoxOuterRadius_TextChanged);
                        textBoxLifeFix.Text = emitter.LifeFix.ToString();
                        textBoxEmitPerSec.Text = emitter.EmitPerSec.ToString();
                        // Colors are shown as the boxes' back colors rather than as text.
                        textBoxColorRndStart.BackColor = emitter.ColorRndStart;
                        textBoxColorRndEnd.BackColor = emitter.ColorRndEnd;
                        textBoxOuterRadius.Text = emitter.OuterRadius.ToString();
                        this.textBoxLifeFix.TextChanged += new EventHandler(this.textBoxLifeFix_TextChanged);
                        this.textBoxEmitPerSec.TextChanged += new EventHandler(this.textBoxEmitPerSec_TextChanged_1);
                        this.textBoxOuterRadius.TextChanged += new EventHandler(this.textBoxOuterRadius_TextChanged);

                        if (emitter.GetEffectorCount() > 0)
                        {
                            effector = emitter.GetEffectorAt(0);
                        }

                        // As in the point branch, the size handlers are attached only after the
                        // loaded values are in place.
                        this.textBoxSetSizeFixX.TextChanged += new EventHandler(textBoxSetSizeFixX_TextChanged);
                        this.textBoxSetSizeFixY.TextChanged += new EventHandler(textBoxSetSizeFixY_TextChanged);
                    }
                }

            }
        }

        /// <summary>
        /// Picks a .jpg file; putting its name in the path box raises
        /// textBoxTexturePath_TextChanged, which applies it only if the file exists.
        /// </summary>
        private void buttonTexturePath_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileOpen = new OpenFileDialog();
            fileOpen.Filter = "*.jpg|*.jpg||";
            if (fileOpen.ShowDialog() == DialogResult.OK)
            {
                this.textBoxTexturePath.Text = fileOpen.FileName;
            }
        }

        /// <summary>
        /// Opens a color dialog seeded with the box's current back color; on OK the start color
        /// goes to emitter2 (if present) and emitter, then the box shows it.
        /// </summary>
        private void textBoxColorRndStart_Click(object sender, EventArgs e)
        {
            ColorDialog colorDlg = new ColorDialog();

            colorDlg.Color = this.textBoxColorRndStart.BackColor;
            if (colorDlg.ShowDialog() == DialogResult.OK)
            {
                if (emitter2 != null)
                {
                    emitter2.ColorRndStart = colorDlg.Color;
                }
                emitter.ColorRndStart = colorDlg.Color;
                this.textBoxColorRndStart.BackColor = colorDlg.Color;

            }
        }

        /// <summary>
        /// Same as the start-color handler but for the end color, with the box updated before the
        /// emitters.
        /// </summary>
        private void textBoxColorRndEnd_Click(object sender, EventArgs e)
        {
            ColorDialog colorDlg = new ColorDialog();

            colorDlg.Color = this.textBoxColorRndEnd.BackColor;
            if (colorDlg.ShowDialog() == DialogResult.OK)
            {
                this.textBoxColorRndEnd.BackColor = colorDlg.Color;
                if (emitter2 != null)
                {
                    emitter2.ColorRndEnd = colorDlg.Color;
                }
                emitter.ColorRndEnd = colorDlg.Color;
            }
        }

        /// <summary>
        /// SetSizeFix needs both dimensions, so both boxes are parsed on a change to either, and
        /// nothing is written unless both parse. With 20 and 20, emitter and emitter2 get 20 x 20,
        /// while emitter3 gets 20 / 2 * 5 = 50 on each side. The point emitter gets the plain pair.
        /// </summary>
        void textBoxSetSizeFixX_TextChanged(object sender, EventArgs e)
        {
            
            if (emitter != null)
            {

                float x = 0;
                float y = 0;
                bool isNumberx = Single.TryParse(this.textBoxSetSizeFixX.Text.Trim(), out x);
                bool isNumbery = Single.TryParse(this.textBoxSetSizeFixY.Text.Trim(), out y);
                //该函数将一个字符串形式的参数转换为float参数

                if (isNumberx && isNumbery)
                {
                    emitter.SetSizeFix(x, y);
                    if (emitter3 != null)
                    {
                        emitter2.SetSizeFix(x, y);
                        emitter3.SetSizeFix(x / 2 * 5, y / 2 * 5);
                    }
                }
            }
            if(emitterPoint!=null)
            {
                float x = 0;
                float y = 0;
                bool isNumberx = Single.TryParse(this.textBoxSetSizeFixX.Text.Trim(), out x);
                bool isNumbery = Single.TryParse(this.textBoxSetSizeFixY.Text.Trim(), out y);
                if (isNumberx && isNumbery)
                {
                    emitterPoint.SetSizeFix(x, y);
                }
            }

        }

        /// <summary>
        /// Mirror of the X handler: a change to either size box gives the same result.
        /// </summary>
        void textBoxSetSizeFixY_TextChanged(object sender, EventArgs e)
        { //sizeFix为粒子大小固定修改，粒子对应图片

            if (emitter != null)
            {

                float x = 0;
                float y = 0;
                bool isNumberx = Single.TryParse(this.textBoxSetSizeFixX.Text.Trim(), out x);
                bool isNumbery = Single.TryParse(this.textBoxSetSizeFixY.Text.Trim(), out y);
                //该函数将一个字符串形式的参数转换为float参数

                
                if (isNumberx && isNumbery)
                {
                    emitter.SetSizeFix(x, y);
                    if (emitter3 != null)
                    {
                        emitter2.SetSizeFix(x, y);
                        emitter3.SetSizeFix(x / 2 * 5, y / 2 * 5);
                    }
                }
            }
            if (emitterPoint != null)
            {
                float x = 0;
                float y = 0;
                bool isNumberx = Single.TryParse(this.textBoxSetSizeFixX.Text.Trim(), out x);
                bool isNumbery = Single.TryParse(this.textBoxSetSizeFixY.Text.Trim(), out y);
                if (isNumberx && isNumbery)
                {
                    emitterPoint.SetSizeFix(x, y);
                }
            }

        }

        /// <summary>
        /// Returns the parsed float, or -1 when parsing fails or neither emitter field is set.
        /// Callers treat -1 as "ignore", so a user who types exactly -1 also changes nothing. The
        /// two branches parse identically; they differ only in which field must be non-null.
        /// </summary>
        private float checkedDataUserInput(string strUserInput)
        {
            if (emitter!=null)
            {
                float nUserInput = 0;
                bool isNumber = Single.TryParse(strUserInput, out nUserInput);
                if (isNumber)
                {
                    return nUserInput;
                }
                else
                {
                    return -1;
                }
            }
            else if(emitterPoint!=null)
            {
                float nUserInput = 0;
                bool isNumber = Single.TryParse(strUserInput, out nUserInput);
                if (isNumber)
                {
                    return nUserInput;
                }
                else
                {
                    return -1;
                }
            }
            return -1;
        }

        /// <summary>
        /// A parsed life value goes unchanged to the main ring, to both extra rings when emitter3
        /// exists, and to the point emitter. For example, "2.0" sets LifeFix = 2 on each of them.
        /// </summary>
        void textBoxLifeFix_TextChanged(object sender, EventArgs e)
        {
            float lifeFix = checkedDataUserInput(this.textBoxLifeFix.Text.Trim());
            if (lifeFix != -1)
            {
                if (emitter!=null)
                {
                    emitter.LifeFix = lifeFix;
                    if (emitter3 != null)
                    {
                        emitter2.LifeFix = lifeFix;
                        emitter3.LifeFix = lifeFix;
                        
                    }
                }
                if (emitterPoint != null)
                {
                    emitterPoint.LifeFix = lifeFix;
                }

            }

        }

        /// <summary>
        /// Copies the box's back color to whichever emitter field is set, as the start color.
        /// </summary>
        void textBoxColorRndStart_BackColorChanged(object sender, EventArgs e)
        {
            if(emitter!=null)
            {
                emitter.ColorRndStart = this.textBoxColorRndStart.BackColor;
               
            }
            if(emitterPoint!=null)
            {
                emitterPoint.ColorRndStart = this.textBoxColorRndStart.BackColor;
            }
        }

        /// <summary>
        /// Same as the start-color version, for the end color.
        /// </summary>
        void textBoxColorRndEnd_BackColorChanged(object sender, EventArgs e)//设置好两个颜色
        {
            if (emitter != null)
            {
                emitter.ColorRndEnd=this.textBoxColorRndEnd.BackColor;

            }
            if (emitterPoint!=null)
            {
                emitterPoint.ColorRndEnd = this.textBoxColorRndEnd.BackColor;
            }

        }

        /// <summary>
        /// The path is applied only once it names an existing file, so partial text typed along the
        /// way is ignored. Only the main ring or the point emitter receives it; emitter2 and
        /// emitter3 keep their textures.
        /// </summary>
        void textBoxTexturePath_TextChanged(object sender, EventArgs e)
        {
            if (emitter != null)
            {
                if (File.Exists(this.textBoxTexturePath.Text))//检查
                {
                    emitter.TexturePath = this.textBoxTexturePath.Text;

                }
            }
            if(emitterPoint!=null)
            {
                if (File.Exists(this.textBoxTexturePath.Text))//检查
                {
                    emitterPoint.TexturePath = this.textBoxTexturePath.Text;
                }
            }
        }

        /// <summary>
        /// Radius is applied only in the three-ring layout. The main ring gets four fifths of the
        /// value and the extra rings get it unchanged; for example, 30 gives emitter 24 and
        /// emitter2 and emitter3 30. A point emitter is not affected.
        /// </summary>
        private void textBoxOuterRadius_TextChanged(object sender, EventArgs e)//对半径修改
        {
            float radius = checkedDataUserInput(this.textBoxOuterRadius.Text.Trim());
            if (emitter3 != null && radius != -1)
            {
                emitter.OuterRadius = radius * 4 / 5;
                emitter2.OuterRadius = radius;
                emitter3.OuterRadius = radius;
            }
        }

        /// <summary>
        /// The rate is copied to the main ring, to emitter2 and to the point emitter, while
        /// emitter3 gets one fifth of it. For example, 60 gives emitter and emitter2 60 per second
        /// and emitter3 12.
        /// </summary>
        private void textBoxEmitPerSec_TextChanged_1(object sender, EventArgs e)//修改粒子数
        {
            float emitPerSec = checkedDataUserInput(this.textBoxEmitPerSec.Text.Trim());
            if (emitPerSec != -1)
            {
                if(emitter!=null)
                {
                    emitter.EmitPerSec = emitPerSec;
                    if (emitter3!=null)
                    {
                        emitter2.EmitPerSec = emitPerSec;
                        emitter3.EmitPerSec = emitPerSec/5;
                    }
                }
                if (emitterPoint != null)
                {
                    emitterPoint.EmitPerSec = emitPerSec;
                }

            }

        }


    }


}
