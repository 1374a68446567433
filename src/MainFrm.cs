/*
 * Runs the main window of a 3D globe viewer: it lists the globe's layers in a tree, toggles
 * on-screen controls and the rain, snow, cloud and ocean effects, switches the globe's interaction
 * mode, and builds demo scenes in the globe's memory layer. Every demo except the plain ocean view
 * clears the memory layer before adding its own features. The ship-wake and rotor-wash demos start
 * a shared timer whose ticks move the named model and its water effect, so the feature names used
 * in the demos and in timerDemo_Tick must stay identical. After each mode change the four mode
 * items take their checked state from the globe's current action. The layer context menu learns
 * which tree node was right-clicked through the menu's Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using GeoScene.Engine;
using GeoScene.Data;
using GeoScene.Globe;
using DevComponents.DotNetBar;

namespace WorldGIS
{
	public partial class MainFrm : DevComponents.DotNetBar.Office2007Form
	{
        public MainFrm()
        {
            // InitializeComponent must run first, because it creates globeControl1 and
            // layerTreeView, which the loop below reads.
            InitializeComponent();
            // 图层树：每个图层一个节点，节点文字为图层名称
            foreach (GSOLayer layer in globeControl1.Globe.Layers)
            {
                // A node holds only the caption text and no link to the layer, so
                // ChangeLayerStyleToolStripMenuItem_Click finds the layer again by matching this
                // text against layer captions.
                layerTreeView.Nodes.Add(layer.Caption);
            }
        }

        /// <summary>
        /// Each of the four tool items is checked exactly when the globe's action is its own.
        /// </summary>
        private void ActionToolMenuChecked()
        {
            EnumAction3D action = globeControl1.Globe.Action;
            DrawArrowMenuItem1.Checked = action == EnumAction3D.DRAWARROW;
            ChooseFeatureItem.Checked = action == EnumAction3D.CHOOSEFEATURE;
            MoveFeatureItem.Checked = action == EnumAction3D.MOVEFEATURE;
            RulerDistanceItem.Checked = action == EnumAction3D.DISTANCE_RULER;
        }

        /// <summary>
        /// Only a right click opens the menu, and it opens at the click point in the tree's client
        /// coordinates.
        /// </summary>
        private void layerTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // 右键图层节点：记下节点，弹出图层菜单
            if (e.Button == MouseButtons.Right)
            {
                // The Tag is overwritten on every right click, so the style handler always sees
                // the node clicked most recently.
                layerNodeContexMenu.Tag = e.Node;
                layerNodeContexMenu.Show(layerTreeView, e.Location);
            }
        }

        private void DrawArrowMenuItem1_Click(object sender, EventArgs e)
        {
            globeControl1.Globe.Action = EnumAction3D.DRAWARROW;
             // The checks are refreshed after setting the action, so the item of the previous mode
             // is unchecked.
             ActionToolMenuChecked();
        }

        private void ScalerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Here the menu check is flipped first and the globe's visibility follows it. The
            // weather and ocean handlers below do the reverse.
            ScalerToolStripMenuItem.Checked = !ScalerToolStripMenuItem.Checked;
            globeControl1.Globe.ScalerControl.Visible = ScalerToolStripMenuItem.Checked;
            // Refresh redraws the globe at once, so the control appears or disappears without
            // waiting for the next redraw.
            globeControl1.Globe.Refresh();
        }
        private void OverViewToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OverViewToolStripMenuItem.Checked = !OverViewToolStripMenuItem.Checked;
            globeControl1.Globe.OverviewControl.Visible = OverViewToolStripMenuItem.Checked;
            globeControl1.Globe.Refresh();
        }
        private void ChangeLayerStyleToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // The node comes from the Tag set in layerTreeView_NodeMouseClick, and its text is the
            // layer caption written by the constructor.
            TreeNode tn = layerNodeContexMenu.Tag as TreeNode;
            GSOLayer tempLayer = globeControl1.Globe.Layers.GetLayerByCaption(tn.Text);

            // The form is shown modeless with this window as its owner. It gets both the globe
            // control and the layer, so it can change the layer's style and redraw.
            FrmUpdateLayoutColor frmUpdateLayout = new FrmUpdateLayoutColor(globeControl1, tempLayer);
            frmUpdateLayout.Show(this);
        }
        private void MenuItemRain_Click(object sender, EventArgs e)
        {
            // The globe's own state is flipped and the check copies it afterwards, so the menu
            // matches the globe even if the effect was changed elsewhere. The snow, cloud and
            // ocean handlers follow the same pattern.
            globeControl1.Globe.Rain.Visible = !globeControl1.Globe.Rain.Visible;
            MenuItemRain.Checked = globeControl1.Globe.Rain.Visible;
            globeControl1.Globe.Refresh();
        }
        private void MenuItemSnow_Click(object sender, EventArgs e)
        {
            globeControl1.Globe.Snow.Visible = !globeControl1.Globe.Snow.Visible;
            MenuItemSnow.Checked = globeControl1.Globe.Snow.Visible;
            globeControl1.Globe.Refresh();
        }
        private void MenuItemClouds_Click(object sender, EventArgs e)
        {
            globeControl1.Globe.Clouds.Visible = !globeControl1.Globe.Clouds.Visible;
            MenuItemClouds.Checked = globeControl1.Globe.Clouds.Visible;
            globeControl1.Globe.Refresh();
        }
        private void MenuItemOcean_Click(object sender, EventArgs e)
        {
            globeControl1.Globe.Ocean.Visible = !globeControl1.Globe.Ocean.Visible;
            MenuItemOcean.Checked = globeControl1.Globe.Ocean.Visible;
            globeControl1.Globe.Refresh();
        }

        /// <summary>
        /// Called on each timer tick. It moves the named model a small step along negative X and
        /// moves its wake to match.
        /// </summary>
        private void UpdateShipWake(string strName)
        {
            GSOFeatures fes = (globeControl1.Globe.MemoryLayer as GSOLayer).GetFeatureByName(strName, true);
            // When no feature has this name the method returns. Because each demo clears the
            // memory layer, this happens on every tick for the model of whichever demo is not
            // running.
            if (fes.Length < 1) return;
            GSOFeature f = fes[0];
            // Hidden features are neither moved nor given a wake update.
            if (f != null && f.Visible)
            {
                // 模型坐标控制船体
                GSOGeoModel geom = f.Geometry as GSOGeoModel;
                // Each tick moves the model by 0.00001 in X. Starting from 0, after 100 ticks
                // PositionX is -0.001.
                geom.PositionX -= 0.000010;
                GSOPoint3d p = geom.Position;
                // This is the same X offset used when the wake was added in
                // MenuItemDemoShipWake_Click_1, so the wake keeps a fixed distance from the model
                // as it moves. At model X -0.00001 the wake point is at about -0.000818.
                p.X -= 0.0008084837557075693;
                p.Z = 15;
                // 船后产生水波
                globeControl1.Globe.Ocean.UpdateShipWake(strName, p);
            }
        }

        /// <summary>
        /// Timer step for the helicopter demo. It works like UpdateShipWake, with a smaller step
        /// and no X offset, so the wash point stays directly under the model.
        /// </summary>
        private void UpdateRotorWash(string strName)
        {
            GSOFeatures fes = (globeControl1.Globe.MemoryLayer as GSOLayer).GetFeatureByName(strName, true);
            if (fes.Length < 1) return;
            GSOFeature f = fes[0];
            if (f != null && f.Visible)
            {
                // 模型本体的配置坐标
                GSOGeoModel geom = f.Geometry as GSOGeoModel;
                geom.PositionX -= 0.000003;
                GSOPoint3d p = geom.Position;
                // Only the height of the wash point is fixed at 15. X and Y follow the model,
                // which loses 0.000003 in X per tick.
                p.Z = 15;
                // 旋转下洗流水波
                globeControl1.Globe.Ocean.UpdateRotorWash(strName, p, 100);
            }
        }
        
        /// <summary>
        /// Both updates run on every tick. Only the model that exists in the memory layer is moved.
        /// </summary>
        private void timerDemo_Tick(object sender, EventArgs e)
        {
            UpdateShipWake("1号船");
            UpdateRotorWash("Helicopter1");
        }

        private void MenuItemDemoShowOcean_Click_1(object sender, EventArgs e)
        {
            // The ocean is forced on, not toggled, and the menu check is set to keep it matching.
            globeControl1.Globe.Ocean.Visible = true;
            MenuItemOcean.Checked = true;

            GSOCameraState state = new GSOCameraState();
            state.Longitude = 0;
            state.Latitude = 0;
            state.Altitude = 0;
            state.Heading = 0;
            state.Distance = 50;
            state.Tilt = 60;
            // The camera jumps at once to a point 50 away from position 0,0, tilted 60, with no
            // flight animation.
            globeControl1.Globe.JumpToCameraState(state);
        }
        private void MenuItemDemoShipWake_Click_1(object sender, EventArgs e)
        {
            globeControl1.Globe.Ocean.Visible = true;
            MenuItemOcean.Checked = true;

            // Old wakes, washes and features are cleared first, so repeated clicks don't stack
            // several models or wakes under the same name.
            globeControl1.Globe.Ocean.RemoveAllShipWake();
            globeControl1.Globe.Ocean.RemoveAllRotorWash();
            (globeControl1.Globe.MemoryLayer as GSOLayer).RemoveAllFeature();

            // 模型路径
            GSOGeoModel geom = new GSOGeoModel();
            geom.SetPosition(0, 0, 5);
            geom.AltitudeMode = EnumAltitudeMode.ABSOLUTE;
            geom.SetScale(0.1);
            // The model file is expected in a Resource folder next to the executable.
            geom.FilePath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "/Resource/Cruise Ship N010807.3DS";

            GSOFeature f = new GSOFeature();
            // This name is the key shared by the feature, AddShipWake below and the timer's
            // UpdateShipWake call.
            f.Name = "1号船";
            f.Geometry = geom;

            (globeControl1.Globe.MemoryLayer as GSOLayer).AddFeature(f);
            // 水波沿负Ｘ轴
            GSOPoint3d p = new GSOPoint3d(0, 0, 5);
            // The model starts at X 0, so this places the wake at the same X offset behind the
            // model that UpdateShipWake keeps on each tick.
            p.X -= 0.0008084837557075693;
            p.Z = 15;
            globeControl1.Globe.Ocean.AddShipWake("1号船", p, true, -130, 200, 45, 200);

            globeControl1.Globe.FlyToPosition(new GSOPoint3d(0, 0, 1), EnumAltitudeMode.ABSOLUTE, 0,0,1000);
            
            // From here on each tick moves the ship and its wake.
            timerDemo.Start();
        }

        private void MenuItemDemoRotorWash_Click_1(object sender, EventArgs e)
        {
            globeControl1.Globe.Ocean.Visible = true;
            MenuItemOcean.Checked = true;

            globeControl1.Globe.Ocean.RemoveAllShipWake();
            globeControl1.Globe.Ocean.RemoveAllRotorWash();
            (globeControl1.Globe.MemoryLayer as GSOLayer).RemoveAllFeature();

            GSOGeoModel geom = new GSOGeoModel();
            geom.SetPosition(0, 0, 50);
            geom.AltitudeMode = EnumAltitudeMode.ABSOLUTE;
            geom.SetScale(0.05);
            geom.RotateZ = 90;
            geom.FilePath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "/Resource/hellicopter.3DS";

            GSOFeature f = new GSOFeature();
            f.Name = "Helicopter1";
            f.Geometry = geom;
            (globeControl1.Globe.MemoryLayer as GSOLayer).AddFeature(f);
            
            GSOPoint3d p = new GSOPoint3d(0, 0, 15);
            // The wash is keyed by the feature name Helicopter1, which timerDemo_Tick also uses.
            globeControl1.Globe.Ocean.AddRotorWash("Helicopter1", p, 100, 50);
            globeControl1.Globe.FlyToPosition(new GSOPoint3d(0, 0, 1), EnumAltitudeMode.ABSOLUTE, 0, 0, 500);
            timerDemo.Start();
        }

        private void MenuItemDemoGenPipe_Click_1(object sender, EventArgs e)
        {
            (globeControl1.Globe.MemoryLayer as GSOLayer).RemoveAllFeature();

            // The pipe demos below reuse this path and the second path's coordinates and change
            // only height, altitude mode and style.
            GSOGeoPolyline3D line1 = new GSOGeoPolyline3D();
            GSOPoint3ds path1 = new GSOPoint3ds();
            path1.Add(new GSOPoint3d(118.361512814965, 27.5790573111054, 3));
            path1.Add(new GSOPoint3d(118.361828861315, 27.5793882753181, 3));
            path1.Add(new GSOPoint3d(118.362094634278, 27.5791907148749, 3));
            path1.Add(new GSOPoint3d(118.36235320604, 27.5794051416101, 3));
            line1.AddPart(path1);
            line1.AltitudeMode = EnumAltitudeMode.TERRAIN;
            GSOPipeLineStyle3D pipeLine1 = new GSOPipeLineStyle3D();
            pipeLine1.Radius = 0.5;
            pipeLine1.Slice = 32;
            pipeLine1.LineColor = Color.Blue;
            line1.Style = pipeLine1;
            GSOFeature f1 = new GSOFeature();
            f1.Geometry = line1;
            (globeControl1.Globe.MemoryLayer as GSOLayer).AddFeature(f1);

            GSOGeoPolyline3D line2 = new GSOGeoPolyline3D();
            GSOPoint3ds path2 = new GSOPoint3ds();
            // The second pipe is given a Z of -5, against 3 for the first. Both lines use the
            // TERRAIN altitude mode.
            path2.Add(new GSOPoint3d(118.362358282028, 27.5793986518891, -5));
            path2.Add(new GSOPoint3d(118.362553021785, 27.5792083896568, -5));
            path2.Add(new GSOPoint3d(118.362456173313, 27.5790024193026, -5));
            line2.AddPart(path2);
            line2.AltitudeMode = EnumAltitudeMode.TERRAIN;
            GSOPipeLineStyle3D pipeLine2 = new GSOPipeLineStyle3D();
            pipeLine2.Radius = 0.5;
            pipeLine2.Slice = 32;
            pipeLine2.LineColor = Color.Red;
            line2.Style = pipeLine2;
            GSOFeature f2 = new GSOFeature();
            f2.Geometry = line2;
            (globeControl1.Globe.MemoryLayer as GSOLayer).AddFeature(f2);

            // The camera flies to the second pipe, the one added last.
            globeControl1.Globe.FlyToFeature(f2, 0, 0, 100);
        }

        private void MenuItemDemoPiepArrow_Click_1(object sender, EventArgs e)
        {
            (globeControl1.Globe.MemoryLayer as GSOLayer).RemoveAllFeature();

            GSOGeoPolyline3D line1 = new GSOGeoPolyline3D();
            GSOPoint3ds path1 = new GSOPoint3ds();
            path1.Add(new GSOPoint3d(118.361512814965, 27.5790573111054, 3));
            path1.Add(new GSOPoint3d(118.361828861315, 27.5793882753181, 3));
            path1.Add(new GSOPoint3d(118.362094634278, 27.5791907148749, 3));
            path1.Add(new GSOPoint3d(118.36235320604, 27.5794051416101, 3));
            line1.AddPart(path1);
            line1.AltitudeMode = EnumAltitudeMode.TERRAIN;
            GSOPipeLineStyle3D pipeLine1 = new GSOPipeLineStyle3D();
            pipeLine1.Radius = 0.5;
            pipeLine1.Slice = 32;
            pipeLine1.LineColor = Color.Blue;
            // 此处添加箭头
            GSOArrowStyle pipeLineArrow = new GSOArrowStyle();
            // The color has alpha 255 and RGB of 0, 255, 255, so the arrow is opaque cyan.
            pipeLineArrow.ArrowColor = Color.FromArgb(255, 0, 255, 255);
            // The arrow animation is started before the style is attached to the pipe.
            pipeLineArrow.Play();
            pipeLine1.ArrowStyle = pipeLineArrow;
            // Attaching ArrowStyle alone does not show it. ArrowVisible must also be set.
            pipeLine1.ArrowVisible = true;
            line1.Style = pipeLine1;
            GSOFeature f1 = new GSOFeature();
            f1.Geometry = line1;
            (globeControl1.Globe.MemoryLayer as GSOLayer).AddFeature(f1);

            globeControl1.Globe.FlyToFeature(f1, 0, 0, 100);
        }

        private void MenuItemDemoPipeJoint_Click_1(object sender, EventArgs e)
        {
            (globeControl1.Globe.MemoryLayer as GSOLayer).RemoveAllFeature();

            GSOGeoPolyline3D line1 = new GSOGeoPolyline3D();
            GSOPoint3ds path1 = new GSOPoint3ds();
            // Both paths here use the same height of 1 with ABSOLUTE altitude, so the two pipes
            // lie at one level.
            path1.Add(new GSOPoint3d(118.361512814965, 27.5790573111054, 1));
            path1.Add(new GSOPoint3d(118.361828861315, 27.5793882753181, 1));
            path1.Add(new GSOPoint3d(118.362094634278, 27.5791907148749, 1));
            path1.Add(new GSOPoint3d(118.36235320604, 27.5794051416101, 1));
            line1.AddPart(path1);
            line1.AltitudeMode = EnumAltitudeMode.ABSOLUTE;
            GSOPipeLineStyle3D pipeLine1 = new GSOPipeLineStyle3D();
            pipeLine1.Radius = 0.5;
            pipeLine1.Slice = 32;
            pipeLine1.LineColor = Color.Blue;
            line1.Style = pipeLine1;
            GSOFeature f1 = new GSOFeature();
            f1.Geometry = line1;
            (globeControl1.Globe.MemoryLayer as GSOLayer).AddFeature(f1);


            GSOGeoPolyline3D line2 = new GSOGeoPolyline3D();
            GSOPoint3ds path2 = new GSOPoint3ds();
            // The first point here lies close to the last point of the first path but not on it.
            // The joint call below links the two lines.
            path2.Add(new GSOPoint3d(118.362358282028, 27.5793986518891, 1));
            path2.Add(new GSOPoint3d(118.362553021785, 27.5792083896568, 1));
            path2.Add(new GSOPoint3d(118.362456173313, 27.5790024193026, 1));
            line2.AddPart(path2);
            line2.AltitudeMode = EnumAltitudeMode.ABSOLUTE;
            GSOPipeLineStyle3D pipeLine2 = new GSOPipeLineStyle3D();
            pipeLine2.Radius = 0.5;
            pipeLine2.Slice = 32;
            pipeLine2.LineColor = Color.Red;
            line2.Style = pipeLine2;
            GSOFeature f2 = new GSOFeature();
            f2.Geometry = line2;
            (globeControl1.Globe.MemoryLayer as GSOLayer).AddFeature(f2);

            // The joint is built only after both features are in the layer, from their geometries.
            GSOFeatureToolkit.ButtjointPipeline(f1.Geometry, f2.Geometry, true, true, 1);
            // The camera jumps at once instead of flying.
            globeControl1.Globe.JumpToFeature(f2, 100);
        }

        private void MenuItemDemoPipeGrow_Click_1(object sender, EventArgs e)
        {
            (globeControl1.Globe.MemoryLayer as GSOLayer).RemoveAllFeature();

            GSOGeoPolyline3D line1 = new GSOGeoPolyline3D();
            GSOPoint3ds path1 = new GSOPoint3ds();
            path1.Add(new GSOPoint3d(118.361512814965, 27.5790573111054, 5));
            path1.Add(new GSOPoint3d(118.361828861315, 27.5793882753181, 5));
            path1.Add(new GSOPoint3d(118.362094634278, 27.5791907148749, 5));
            path1.Add(new GSOPoint3d(118.36235320604, 27.5794051416101, 5));
            line1.AddPart(path1);
            line1.AltitudeMode = EnumAltitudeMode.ABSOLUTE;
            GSOPipeLineStyle3D pipeLine1 = new GSOPipeLineStyle3D();
            pipeLine1.Radius = 0.2;
            pipeLine1.Slice = 32;
            pipeLine1.LineColor = Color.FromArgb(255, 255, 0, 0);
            line1.Style = pipeLine1;
            GSOFeature f1 = new GSOFeature();
            f1.Geometry = line1;
            (globeControl1.Globe.MemoryLayer as GSOLayer).AddFeature(f1);

            // The clone is a second feature. Its style is changed below, and the animation grows
            // it while f1 stays drawn in full.
            GSOFeature lineClone2 = f1.Clone();
            GSOPipeLineStyle3D pipeLine2 = lineClone2.Geometry.Style as GSOPipeLineStyle3D;
            // The clone's radius is 0.18, slightly less than the 0.2 of the original.
            pipeLine2.Radius = 0.18;
            pipeLine2.LineColor = Color.Blue;
            pipeLine2.UsingBlur = true;
            (globeControl1.Globe.MemoryLayer as GSOLayer).AddFeature(lineClone2);

            // Earlier animation pages are removed, so repeated clicks don't run several growth
            // animations at once.
            globeControl1.Globe.AnimationPages.RemoveAll();

            GSOAnimationPage page = new GSOAnimationPage();

            GSOAniObjTimeLine objTlLine = new GSOAniObjTimeLine();

            GSOAniFeature aniFe = new GSOAniFeature();
            aniFe.Feature = lineClone2;

            GSOAniKeyFrame aniKeyFrameGrow = new GSOAniKeyFrame();

            GSOAniEffectLineGrow aniEffectGrow = new GSOAniEffectLineGrow();
            aniEffectGrow.GrowByLen = true;
            aniEffectGrow.StartValue = 0;
            aniEffectGrow.EndValue = 1;
            // The effect's 1000 frames match the page's FrameCount, so one growth from StartValue
            // 0 to EndValue 1 fills the whole page.
            aniEffectGrow.FrameCount = 1000;
            aniEffectGrow.IsSmooth = true;

            aniKeyFrameGrow.AddEffect(aniEffectGrow);

            objTlLine.AniObject = aniFe;
            objTlLine.AddKeyFrame(aniKeyFrameGrow);

            page.FrameCount = 1000;
            page.AddObjTimeLine(objTlLine);
            // The page repeats 100 times, so the growth restarts from zero after each pass.
            page.RepeatCount = 100;
            // Play is called before the page is added to the globe's pages.
            page.Play();
            globeControl1.Globe.AnimationPages.Add(page);

            globeControl1.Globe.JumpToFeature(f1, 100);
        }

       
        private void ChooseFeatureItem_Click(object sender, EventArgs e)
        {
            globeControl1.Globe.Action = EnumAction3D.CHOOSEFEATURE;
             ActionToolMenuChecked();
        }
      
        private void MoveFeatureItem_Click(object sender, EventArgs e)
        {
            globeControl1.Globe.Action = EnumAction3D.MOVEFEATURE;
             ActionToolMenuChecked();
        }

        private void RulerDistanceItem_Click(object sender, EventArgs e)
        {
            // Each click moves one step through three states. If the ruler is off, it turns on in
            // PLANEANDHEIGHT mode. If it is on in that mode, it turns off. If it is on in another
            // mode, it switches to PLANEANDHEIGHT and stays on.
            if (globeControl1.Globe.Action != EnumAction3D.DISTANCE_RULER)
            {
                globeControl1.Globe.Action = EnumAction3D.DISTANCE_RULER;
                globeControl1.Globe.DistanceRuler.MeasureMode = EnumDistanceMeasureMode.PLANEANDHEIGHT;
            }
            else if (globeControl1.Globe.DistanceRuler.MeasureMode == EnumDistanceMeasureMode.PLANEANDHEIGHT)
            {
                // STANDARD matches none of the four mode items, so the refresh below unchecks all
                // of them.
                globeControl1.Globe.Action = EnumAction3D.STANDARD;
            }
            else
            {
                // The ruler stays the active action and only its measuring mode changes.
                globeControl1.Globe.DistanceRuler.MeasureMode = EnumDistanceMeasureMode.PLANEANDHEIGHT;
            }

            // The checks are refreshed on each of the three branches.
            ActionToolMenuChecked();
        }

        /// <summary>
        /// Takes the first four features of the globe's destination layer by position. A line is
        /// clipped with features 0 and 1, and a polygon with features 2 and 3. At least four
        /// features must be present in that order.
        /// </summary>
        private void clipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GSOFeatures tempRetLine = new GSOFeatures();
            // The same count variable is passed by ref to both clip calls.
            int nAddCount = 0;
            // 求相交线段 
            GSODataEngineUtility.GSLineClipPolygon(globeControl1.Globe.DestLayerFeatureAdd.GetAt(0), globeControl1.Globe.DestLayerFeatureAdd.GetAt(1), ref tempRetLine, ref nAddCount);


            GSOFeatures tempRetPly = new GSOFeatures();
            // The second clip reuses the same count variable and collects its results in its own
            // collection.
            GSODataEngineUtility.GSPolygonClipPolygon(globeControl1.Globe.DestLayerFeatureAdd.GetAt(2), globeControl1.Globe.DestLayerFeatureAdd.GetAt(3), ref tempRetPly, ref nAddCount);

            // Results are appended to the same layer after the first four features, so a later
            // click still clips the same four inputs.
            globeControl1.Globe.DestLayerFeatureAdd.AddFeatures(tempRetLine);
            globeControl1.Globe.DestLayerFeatureAdd.AddFeatures(tempRetPly);
        }
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components, so the check keeps
            // Dispose from failing in that case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class call runs on both paths, so the form's own resources are released
            // even when disposing is false.
            base.Dispose(disposing);
        }
	}
}
