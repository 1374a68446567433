namespace WorldGIS
{
    partial class MainFrm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.globeControl1 = new GeoScene.Globe.GSOGlobeControl();
            this.layerTreeView = new System.Windows.Forms.TreeView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChooseFeatureItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MoveFeatureItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DrawArrowMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.RulerDistanceItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ScalerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OverViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.weatherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRain = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSnow = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemClouds = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOcean = new System.Windows.Forms.ToolStripMenuItem();
            this.demoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDemoShowOcean = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDemoShipWake = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDemoRotorWash = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDemoGenPipe = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDemoPiepArrow = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDemoPipeJoint = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDemoPipeGrow = new System.Windows.Forms.ToolStripMenuItem();
            this.timerDemo = new System.Windows.Forms.Timer(this.components);
            this.layerNodeContexMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ChangeLayerStyleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.layerNodeContexMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // globeControl1
            // 
            this.globeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.globeControl1.Name = "globeControl1";
            // 
            // layerTreeView
            // 
            this.layerTreeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.layerTreeView.Name = "layerTreeView";
            this.layerTreeView.Size = new System.Drawing.Size(180, 600);
            this.layerTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.layerTreeView_NodeMouseClick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.weatherToolStripMenuItem,
            this.demoToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChooseFeatureItem,
            this.MoveFeatureItem,
            this.DrawArrowMenuItem1,
            this.RulerDistanceItem,
            this.clipToolStripMenuItem});
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            this.toolToolStripMenuItem.Text = "工具";
            this.ChooseFeatureItem.Name = "ChooseFeatureItem";
            this.ChooseFeatureItem.Text = "选择要素";
            this.ChooseFeatureItem.Click += new System.EventHandler(this.ChooseFeatureItem_Click);
            this.MoveFeatureItem.Name = "MoveFeatureItem";
            this.MoveFeatureItem.Text = "移动要素";
            this.MoveFeatureItem.Click += new System.EventHandler(this.MoveFeatureItem_Click);
            this.DrawArrowMenuItem1.Name = "DrawArrowMenuItem1";
            this.DrawArrowMenuItem1.Text = "绘制箭头";
            this.DrawArrowMenuItem1.Click += new System.EventHandler(this.DrawArrowMenuItem1_Click);
            this.RulerDistanceItem.Name = "RulerDistanceItem";
            this.RulerDistanceItem.Text = "距离量算";
            this.RulerDistanceItem.Click += new System.EventHandler(this.RulerDistanceItem_Click);
            this.clipToolStripMenuItem.Name = "clipToolStripMenuItem";
            this.clipToolStripMenuItem.Text = "裁剪";
            this.clipToolStripMenuItem.Click += new System.EventHandler(this.clipToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ScalerToolStripMenuItem,
            this.OverViewToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = "视图";
            this.ScalerToolStripMenuItem.Name = "ScalerToolStripMenuItem";
            this.ScalerToolStripMenuItem.Text = "比例尺";
            this.ScalerToolStripMenuItem.Click += new System.EventHandler(this.ScalerToolStripMenuItem_Click);
            this.OverViewToolStripMenuItem.Name = "OverViewToolStripMenuItem";
            this.OverViewToolStripMenuItem.Text = "鹰眼";
            this.OverViewToolStripMenuItem.Click += new System.EventHandler(this.OverViewToolStripMenuItem_Click);
            // 
            // weatherToolStripMenuItem
            // 
            this.weatherToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemRain,
            this.MenuItemSnow,
            this.MenuItemClouds,
            this.MenuItemOcean});
            this.weatherToolStripMenuItem.Name = "weatherToolStripMenuItem";
            this.weatherToolStripMenuItem.Text = "天气";
            this.MenuItemRain.Name = "MenuItemRain";
            this.MenuItemRain.Text = "雨";
            this.MenuItemRain.Click += new System.EventHandler(this.MenuItemRain_Click);
            this.MenuItemSnow.Name = "MenuItemSnow";
            this.MenuItemSnow.Text = "雪";
            this.MenuItemSnow.Click += new System.EventHandler(this.MenuItemSnow_Click);
            this.MenuItemClouds.Name = "MenuItemClouds";
            this.MenuItemClouds.Text = "云";
            this.MenuItemClouds.Click += new System.EventHandler(this.MenuItemClouds_Click);
            this.MenuItemOcean.Name = "MenuItemOcean";
            this.MenuItemOcean.Text = "海洋";
            this.MenuItemOcean.Click += new System.EventHandler(this.MenuItemOcean_Click);
            // 
            // demoToolStripMenuItem
            // 
            this.demoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDemoShowOcean,
            this.MenuItemDemoShipWake,
            this.MenuItemDemoRotorWash,
            this.MenuItemDemoGenPipe,
            this.MenuItemDemoPiepArrow,
            this.MenuItemDemoPipeJoint,
            this.MenuItemDemoPipeGrow});
            this.demoToolStripMenuItem.Name = "demoToolStripMenuItem";
            this.demoToolStripMenuItem.Text = "演示";
            this.MenuItemDemoShowOcean.Name = "MenuItemDemoShowOcean";
            this.MenuItemDemoShowOcean.Text = "显示海洋";
            this.MenuItemDemoShowOcean.Click += new System.EventHandler(this.MenuItemDemoShowOcean_Click_1);
            this.MenuItemDemoShipWake.Name = "MenuItemDemoShipWake";
            this.MenuItemDemoShipWake.Text = "船行水波";
            this.MenuItemDemoShipWake.Click += new System.EventHandler(this.MenuItemDemoShipWake_Click_1);
            this.MenuItemDemoRotorWash.Name = "MenuItemDemoRotorWash";
            this.MenuItemDemoRotorWash.Text = "旋翼下洗水波";
            this.MenuItemDemoRotorWash.Click += new System.EventHandler(this.MenuItemDemoRotorWash_Click_1);
            this.MenuItemDemoGenPipe.Name = "MenuItemDemoGenPipe";
            this.MenuItemDemoGenPipe.Text = "生成管线";
            this.MenuItemDemoGenPipe.Click += new System.EventHandler(this.MenuItemDemoGenPipe_Click_1);
            this.MenuItemDemoPiepArrow.Name = "MenuItemDemoPiepArrow";
            this.MenuItemDemoPiepArrow.Text = "管线箭头";
            this.MenuItemDemoPiepArrow.Click += new System.EventHandler(this.MenuItemDemoPiepArrow_Click_1);
            this.MenuItemDemoPipeJoint.Name = "MenuItemDemoPipeJoint";
            this.MenuItemDemoPipeJoint.Text = "管线对接";
            this.MenuItemDemoPipeJoint.Click += new System.EventHandler(this.MenuItemDemoPipeJoint_Click_1);
            this.MenuItemDemoPipeGrow.Name = "MenuItemDemoPipeGrow";
            this.MenuItemDemoPipeGrow.Text = "管线生长";
            this.MenuItemDemoPipeGrow.Click += new System.EventHandler(this.MenuItemDemoPipeGrow_Click_1);
            // 
            // timerDemo
            // 
            this.timerDemo.Interval = 100;
            this.timerDemo.Tick += new System.EventHandler(this.timerDemo_Tick);
            // 
            // layerNodeContexMenu
            // 
            this.layerNodeContexMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChangeLayerStyleToolStripMenuItem});
            this.layerNodeContexMenu.Name = "layerNodeContexMenu";
            this.ChangeLayerStyleToolStripMenuItem.Name = "ChangeLayerStyleToolStripMenuItem";
            this.ChangeLayerStyleToolStripMenuItem.Text = "修改图层样式";
            this.ChangeLayerStyleToolStripMenuItem.Click += new System.EventHandler(this.ChangeLayerStyleToolStripMenuItem_Click);
            // 
            // MainFrm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.globeControl1);
            this.Controls.Add(this.layerTreeView);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainFrm";
            this.Text = "三维地球";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.layerNodeContexMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal GeoScene.Globe.GSOGlobeControl globeControl1;
        internal System.Windows.Forms.TreeView layerTreeView;
        internal System.Windows.Forms.MenuStrip menuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ChooseFeatureItem;
        internal System.Windows.Forms.ToolStripMenuItem MoveFeatureItem;
        internal System.Windows.Forms.ToolStripMenuItem DrawArrowMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem RulerDistanceItem;
        internal System.Windows.Forms.ToolStripMenuItem clipToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ScalerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem OverViewToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem weatherToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem MenuItemRain;
        internal System.Windows.Forms.ToolStripMenuItem MenuItemSnow;
        internal System.Windows.Forms.ToolStripMenuItem MenuItemClouds;
        internal System.Windows.Forms.ToolStripMenuItem MenuItemOcean;
        internal System.Windows.Forms.ToolStripMenuItem demoToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem MenuItemDemoShowOcean;
        internal System.Windows.Forms.ToolStripMenuItem MenuItemDemoShipWake;
        internal System.Windows.Forms.ToolStripMenuItem MenuItemDemoRotorWash;
        internal System.Windows.Forms.ToolStripMenuItem MenuItemDemoGenPipe;
        internal System.Windows.Forms.ToolStripMenuItem MenuItemDemoPiepArrow;
        internal System.Windows.Forms.ToolStripMenuItem MenuItemDemoPipeJoint;
        internal System.Windows.Forms.ToolStripMenuItem MenuItemDemoPipeGrow;
        internal System.Windows.Forms.Timer timerDemo;
        internal System.Windows.Forms.ContextMenuStrip layerNodeContexMenu;
        internal System.Windows.Forms.ToolStripMenuItem ChangeLayerStyleToolStripMenuItem;
    }
}
