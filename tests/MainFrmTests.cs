/*
 * Tests drive the main window through its menu items, demo timer and layer tree, and then check
 * the state of its globe, memory layer and destination layer. Each test gets a fresh form that is
 * shown by the constructor and disposed afterwards. The assembly attribute makes every test in the
 * assembly run one at a time, so no two tests touch forms at once. Events without a public trigger
 * are raised by calling the control's protected On... method through Raise, which
 * FireSmokePageTests also uses. Several demo items are clicked twice to check that a second run
 * replaces what the first left rather than adding to it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GeoScene.Data;
using GeoScene.Globe;
using WorldGIS;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WorldGIS.Tests
{
    public class MainFrmTests : IDisposable
    {
        private readonly MainFrm frm = new MainFrm();

        public MainFrmTests()
        {
            // Showing the form creates its controls, which the clicks and the timer ticks below
            // depend on.
            frm.Show();
        }

        public void Dispose()
        {
            frm.Dispose();
        }

        private GSOGlobe Globe { get { return frm.globeControl1.Globe; } }

        private GSOLayer Memory { get { return Globe.MemoryLayer; } }

        /// <summary>Raises a control's event the way a user's action does, through its On... method.</summary>
        internal static void Raise(object target, string onMethod, EventArgs e)
        {
            // GetMethod, given a name and the non-public instance flags, finds the protected On...
            // method. It throws if the name is missing or overloaded, and exceptions from the
            // handler come back wrapped in TargetInvocationException.
            target.GetType().GetMethod(onMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { e });
        }

        private static GSOPipeLineStyle3D Pipe(GSOFeature feature)
        {
            // Throws on a feature whose style is not a pipe style.
            return (GSOPipeLineStyle3D)feature.Geometry.Style;
        }

        [Fact]
        public void ToolItemsSetTheActionAndMoveTheCheck()
        {
            // The two arrays pair up by index: clicking tools[i] must set actions[i].
            ToolStripMenuItem[] tools = { frm.ChooseFeatureItem, frm.MoveFeatureItem, frm.DrawArrowMenuItem1, frm.RulerDistanceItem };
            EnumAction3D[] actions = { EnumAction3D.CHOOSEFEATURE, EnumAction3D.MOVEFEATURE, EnumAction3D.DRAWARROW, EnumAction3D.DISTANCE_RULER };
            for (int i = 0; i < tools.Length; i++)
            {
                tools[i].PerformClick();
                Assert.Equal(actions[i], Globe.Action);
                // After each click, only the clicked item may be checked.
                Assert.All(tools, item => Assert.Equal(item == tools[i], item.Checked));
            }
            // Checked after the loop, when the ruler was the last tool clicked.
            Assert.Equal(EnumDistanceMeasureMode.PLANEANDHEIGHT, Globe.DistanceRuler.MeasureMode);

            // A second click on the ruler turns it off again.
            frm.RulerDistanceItem.PerformClick();
            Assert.Equal(EnumAction3D.STANDARD, Globe.Action);
            Assert.All(tools, item => Assert.False(item.Checked));
        }

        [Fact]
        public void ViewAndWeatherItemsFlipTheirEffectAndCheck()
        {
            ToolStripMenuItem[] items = { frm.ScalerToolStripMenuItem, frm.OverViewToolStripMenuItem, frm.MenuItemRain, frm.MenuItemSnow, frm.MenuItemClouds, frm.MenuItemOcean };
            // Each item toggles the effect at the same index, and all of them start off in a new
            // form.
            GSOGlobeElement[] effects = { Globe.ScalerControl, Globe.OverviewControl, Globe.Rain, Globe.Snow, Globe.Clouds, Globe.Ocean };
            for (int i = 0; i < items.Length; i++)
            {
                Assert.False(items[i].Checked || effects[i].Visible);
                items[i].PerformClick();
                Assert.True(items[i].Checked && effects[i].Visible);
                items[i].PerformClick();
                Assert.False(items[i].Checked || effects[i].Visible);
            }
        }

        [Fact]
        public void ShowOceanForcesTheOceanOnAndAimsTheCamera()
        {
            // Two clicks still leave the ocean on, so this item turns the ocean on rather than
            // toggling it, and it also checks the ocean menu item.
            frm.MenuItemDemoShowOcean.PerformClick();
            frm.MenuItemDemoShowOcean.PerformClick();
            Assert.True(Globe.Ocean.Visible && frm.MenuItemOcean.Checked);
            GSOCameraState state = (GSOCameraState)Globe.CameraTarget;
            Assert.Equal(50, state.Distance);
            Assert.Equal(60, state.Tilt);
        }

        [Fact]
        public void ShipWakeLeavesOneShipThatEachTickMoves()
        {
            frm.MenuItemDemoShipWake.PerformClick();
            // After two runs there is still one feature and one wake, so each run clears whatever
            // the previous run left.
            frm.MenuItemDemoShipWake.PerformClick();
            Assert.True(Globe.Ocean.Visible && frm.MenuItemOcean.Checked && frm.timerDemo.Enabled);
            Assert.Equal(1, Memory.FeatureCount);
            GSOGeoModel ship = (GSOGeoModel)Memory.GetFeatureByName("1号船", true)[0].Geometry;
            Assert.Single(Globe.Ocean.ShipWakes);

            // Runs one tick of the demo timer without waiting for it.
            Raise(frm.timerDemo, "OnTick", EventArgs.Empty);
            // The wake point is a copy: moving it leaves the hull where the tick put it.
            Assert.Equal(-0.000010, ship.PositionX, 12);
            Assert.Equal(5, ship.Position.Z);
            GSOPoint3d wake = Globe.Ocean.ShipWakes["1号船"];
            // The wake sits at the ship's X plus the fixed offset in the assert, and 10 above the
            // hull's Z of 5.
            Assert.Equal(-0.000010 - 0.0008084837557075693, wake.X, 12);
            Assert.Equal(15, wake.Z);
        }

        [Fact]
        public void RotorWashReplacesTheShipAndFollowsTheHelicopter()
        {
            frm.MenuItemDemoShipWake.PerformClick();
            frm.MenuItemDemoRotorWash.PerformClick();
            // Starting the rotor wash removes the ship's wake and the ship, leaving only the
            // helicopter.
            Assert.Empty(Globe.Ocean.ShipWakes);
            Assert.Equal(1, Memory.FeatureCount);
            GSOGeoModel helicopter = (GSOGeoModel)Memory.GetFeatureByName("Helicopter1", true)[0].Geometry;

            Raise(frm.timerDemo, "OnTick", EventArgs.Empty);
            Assert.Equal(-0.000003, helicopter.PositionX, 12);
            GSOPoint3d wash = Globe.Ocean.RotorWashes["Helicopter1"];
            // Unlike the ship's wake, the wash shares the model's X.
            Assert.Equal(-0.000003, wash.X, 12);
            Assert.Equal(15, wash.Z);
        }

        [Fact]
        public void PipeDemosLayOutTheirPipes()
        {
            frm.MenuItemDemoGenPipe.PerformClick();
            // Two runs give two features, not four, so each run clears the memory layer; the first
            // pipe is blue and the second red.
            frm.MenuItemDemoGenPipe.PerformClick();
            Assert.Equal(2, Memory.FeatureCount);
            Assert.Equal(Color.Blue, Pipe(Memory.GetAt(0)).LineColor);
            Assert.Equal(Color.Red, Pipe(Memory.GetAt(1)).LineColor);

            // The arrow demo replaces both pipes with one pipe whose arrow is shown and playing.
            frm.MenuItemDemoPiepArrow.PerformClick();
            Assert.Equal(1, Memory.FeatureCount);
            GSOPipeLineStyle3D arrowPipe = Pipe(Memory.GetAt(0));
            Assert.True(arrowPipe.ArrowVisible && arrowPipe.ArrowStyle.Playing);
            Assert.Equal(Color.FromArgb(255, 0, 255, 255), arrowPipe.ArrowStyle.ArrowColor);

            frm.MenuItemDemoPipeJoint.PerformClick();
            // Each pipe's first part is read; the second pipe starts exactly where the first ends.
            GSOPoint3ds first = ((GSOGeoPolyline3D)Memory.GetAt(0).Geometry).Parts[0];
            GSOPoint3ds second = ((GSOGeoPolyline3D)Memory.GetAt(1).Geometry).Parts[0];
            Assert.Equal(first[first.Count - 1], second[0]);
            // The shared point's X is the midpoint of the two X values in the assert.
            Assert.Equal((118.36235320604 + 118.362358282028) / 2, second[0].X, 12);
        }

        [Fact]
        public void PipeGrowRestylesOnlyTheCloneAndKeepsOnePage()
        {
            frm.MenuItemDemoPipeGrow.PerformClick();
            // Clicked twice, yet only two features remain: the original and its clone.
            frm.MenuItemDemoPipeGrow.PerformClick();
            Assert.Equal(2, Memory.FeatureCount);
            // Index 0 is the original pipe (red, radius 0.2, no blur), and index 1 is the clone
            // (blue, radius 0.18, blur).
            GSOPipeLineStyle3D red = Pipe(Memory.GetAt(0));
            GSOPipeLineStyle3D blue = Pipe(Memory.GetAt(1));
            Assert.Equal(Color.FromArgb(255, 255, 0, 0), red.LineColor);
            Assert.Equal(0.2, red.Radius);
            Assert.False(red.UsingBlur);
            Assert.Equal(Color.Blue, blue.LineColor);
            Assert.Equal(0.18, blue.Radius);
            Assert.True(blue.UsingBlur);

            // A second run still leaves exactly one animation page.
            GSOAnimationPage page = Assert.Single(Globe.AnimationPages);
            Assert.True(page.Playing);
            // The page's first timeline animates the clone at index 1, not the original.
            Assert.Same(Memory.GetAt(1), page.ObjTimeLines[0].AniObject.Feature);
        }

        [Fact]
        public void LayerStyleRecoloursTheLayersPipesOnOkOnly()
        {
            frm.MenuItemDemoGenPipe.PerformClick();
            TreeNode node = frm.layerTreeView.Nodes[0];
            // A right click on the first layer node stores that node in the layer context menu's
            // Tag, which the style item then reads.
            Raise(frm.layerTreeView, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Right, 1, 10, 10));
            Assert.Same(node, frm.layerNodeContexMenu.Tag);

            // OK is tried first with green and Cancel second with yellow, so both pipes staying
            // green after the loop shows that Cancel discards its colour.
            string[] buttons = { "buttonOK", "buttonCancel" };
            Color[] picked = { Color.Green, Color.Yellow };
            for (int i = 0; i < buttons.Length; i++)
            {
                frm.ChangeLayerStyleToolStripMenuItem.PerformClick();
                // The style dialog is owned by the main form, titled with the layer's caption, and
                // closed by either button.
                Form dialog = Assert.Single(frm.OwnedForms);
                Assert.Equal(Memory.Caption, dialog.Text);
                dialog.Controls["textBoxLineColor"].BackColor = picked[i];
                ((Button)dialog.Controls[buttons[i]]).PerformClick();
                Assert.Empty(frm.OwnedForms);
                Assert.Equal(Color.Green, Pipe(Memory.GetAt(0)).LineColor);
                Assert.Equal(Color.Green, Pipe(Memory.GetAt(1)).LineColor);
            }
        }

        /// <summary>
        /// Builds a feature with one part from x,y pairs at height 0; for example, 0,0,10,0 gives a
        /// line from (0,0) to (10,0). An odd count of numbers runs past the array, and a geometry
        /// that is neither a polygon nor a polyline fails the cast.
        /// </summary>
        private static GSOFeature Feature(GSOGeometry geometry, params double[] xy)
        {
            GSOPoint3ds points = new GSOPoint3ds();
            for (int i = 0; i < xy.Length; i += 2)
            {
                points.Add(new GSOPoint3d(xy[i], xy[i + 1], 0));
            }
            if (geometry is GSOGeoPolygon3D)
            {
                ((GSOGeoPolygon3D)geometry).AddPart(points);
            }
            else
            {
                ((GSOGeoPolyline3D)geometry).AddPart(points);
            }
            GSOFeature feature = new GSOFeature();
            feature.Geometry = geometry;
            return feature;
        }

        [Fact]
        public void ClipAppendsTheClippedLineAndTheOverlap()
        {
            GSOFeatures inputs = new GSOFeatures();
            inputs.Add(Feature(new GSOGeoPolyline3D(), 0, 0, 10, 0));
            inputs.Add(Feature(new GSOGeoPolygon3D(), 2, -1, 5, -1, 5, 1, 2, 1));
            inputs.Add(Feature(new GSOGeoPolygon3D(), 0, 0, 2, 0, 2, 2, 0, 2));
            inputs.Add(Feature(new GSOGeoPolygon3D(), 1, 1, 3, 1, 3, 3, 1, 3));
            // The inputs are a line along y=0 from x 0 to 10, a rectangle spanning x 2 to 5 and y
            // -1 to 1, and two 2-by-2 squares offset from each other by 1 in x and y.
            Globe.DestLayerFeatureAdd.AddFeatures(inputs);

            frm.clipToolStripMenuItem.PerformClick();
            // Clipping keeps the four inputs in place and appends two results after them.
            Assert.Equal(6, Globe.DestLayerFeatureAdd.FeatureCount);
            for (int i = 0; i < 4; i++)
            {
                Assert.Same(inputs[i], Globe.DestLayerFeatureAdd.GetAt(i));
            }
            // This is the stretch of the line that lies inside the rectangle, from x 2 to 5.
            Assert.Equal(new[] { new GSOPoint3d(2, 0, 0), new GSOPoint3d(5, 0, 0) },
                ((GSOGeoPolyline3D)Globe.DestLayerFeatureAdd.GetAt(4).Geometry).Parts[0]);
            GSOGeoPolygon3D overlap = (GSOGeoPolygon3D)Globe.DestLayerFeatureAdd.GetAt(5).Geometry;
            Assert.Single(overlap.Parts);
            // The two squares overlap in the unit square from 1 to 2. Sorting the vertices as text
            // makes the check ignore their order and starting point.
            Assert.Equal(new[] { "1,1", "1,2", "2,1", "2,2" },
                overlap.Parts[0].ConvertAll(p => p.X + "," + p.Y).OrderBy(xy => xy));
        }
    }
}
