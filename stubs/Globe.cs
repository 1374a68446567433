// Stand-in for the globe engine's control and scene (GeoScene.Globe). It is a renderer, so this
// stand-in draws nothing and takes no mouse input: it keeps the state the program sets, the
// camera calls keep what they are given, and the ocean keeps its ship wakes and rotor washes by key.
using System.Collections.Generic;
using System.Windows.Forms;
using GeoScene.Data;

namespace GeoScene.Globe
{
    public enum EnumAction3D { STANDARD, CHOOSEFEATURE, MOVEFEATURE, DRAWARROW, DISTANCE_RULER }

    public enum EnumDistanceMeasureMode { PLANEANDHEIGHT }

    public class GSOGlobeControl : Control
    {
        private readonly GSOGlobe globe = new GSOGlobe();

        public GSOGlobe Globe { get { return globe; } }
    }

    /// <summary>Something on the globe that is shown or hidden: the scale bar, the overview, weather.</summary>
    public class GSOGlobeElement
    {
        public bool Visible { get; set; }
    }

    public class GSODistanceRuler
    {
        public EnumDistanceMeasureMode MeasureMode { get; set; }
    }

    public class GSOCameraState
    {
        public double Longitude { get; set; }
        public double Latitude { get; set; }
        public double Altitude { get; set; }
        public double Heading { get; set; }
        public double Distance { get; set; }
        public double Tilt { get; set; }
    }

    public class GSOOcean : GSOGlobeElement
    {
        public readonly Dictionary<string, GSOPoint3d> ShipWakes = new Dictionary<string, GSOPoint3d>();
        public readonly Dictionary<string, GSOPoint3d> RotorWashes = new Dictionary<string, GSOPoint3d>();

        /// <summary>
        /// In this stub only the position is stored under the key. The visibility, heading, length,
        /// angle and width are ignored, whereas the real ocean uses them to draw the wake.
        /// </summary>
        public void AddShipWake(string key, GSOPoint3d position, bool visible, double heading, double length, double angle, double width)
        {
            ShipWakes[key] = position;
        }

        public void UpdateShipWake(string key, GSOPoint3d position)
        {
            if (ShipWakes.ContainsKey(key))
            {
                ShipWakes[key] = position;
            }
        }

        public void RemoveAllShipWake()
        {
            ShipWakes.Clear();
        }

        public void AddRotorWash(string key, GSOPoint3d position, double radius, double height)
        {
            RotorWashes[key] = position;
        }

        /// <summary>
        /// In this stub the radius is ignored and only the position is replaced, and only for a key
        /// that was already added.
        /// </summary>
        public void UpdateRotorWash(string key, GSOPoint3d position, double radius)
        {
            if (RotorWashes.ContainsKey(key))
            {
                RotorWashes[key] = position;
            }
        }

        public void RemoveAllRotorWash()
        {
            RotorWashes.Clear();
        }
    }

    public class GSOLayers : List<GSOLayer>
    {
        public GSOLayer GetLayerByCaption(string caption)
        {
            return Find(layer => layer.Caption == caption);
        }
    }

    public class GSOAniEffectLineGrow
    {
        public bool GrowByLen { get; set; }
        public double StartValue { get; set; }
        public double EndValue { get; set; }
        public int FrameCount { get; set; }
        public bool IsSmooth { get; set; }
    }

    public class GSOAniKeyFrame
    {
        public readonly List<GSOAniEffectLineGrow> Effects = new List<GSOAniEffectLineGrow>();

        public void AddEffect(GSOAniEffectLineGrow effect)
        {
            Effects.Add(effect);
        }
    }

    public class GSOAniFeature
    {
        public GSOFeature Feature { get; set; }
    }

    public class GSOAniObjTimeLine
    {
        public readonly List<GSOAniKeyFrame> KeyFrames = new List<GSOAniKeyFrame>();

        public GSOAniFeature AniObject { get; set; }

        public void AddKeyFrame(GSOAniKeyFrame keyFrame)
        {
            KeyFrames.Add(keyFrame);
        }
    }

    public class GSOAnimationPage
    {
        public readonly List<GSOAniObjTimeLine> ObjTimeLines = new List<GSOAniObjTimeLine>();

        public int FrameCount { get; set; }
        public int RepeatCount { get; set; }
        public bool Playing { get; private set; }

        public void AddObjTimeLine(GSOAniObjTimeLine timeLine)
        {
            ObjTimeLines.Add(timeLine);
        }

        public void Play()
        {
            Playing = true;
        }
    }

    public class GSOAnimationPages : List<GSOAnimationPage>
    {
        public void RemoveAll()
        {
            Clear();
        }
    }

    public class GSOGlobe
    {
        public GSOGlobe()
        {
            MemoryLayer = new GSOLayer();
            MemoryLayer.Caption = "内存图层";
            Layers.Add(MemoryLayer);
            DestLayerFeatureAdd = MemoryLayer;
        }

        public readonly GSOGlobeElement ScalerControl = new GSOGlobeElement();
        public readonly GSOGlobeElement OverviewControl = new GSOGlobeElement();
        public readonly GSOGlobeElement Rain = new GSOGlobeElement();
        public readonly GSOGlobeElement Snow = new GSOGlobeElement();
        public readonly GSOGlobeElement Clouds = new GSOGlobeElement();
        public readonly GSOOcean Ocean = new GSOOcean();
        public readonly GSODistanceRuler DistanceRuler = new GSODistanceRuler();
        public readonly GSOLayers Layers = new GSOLayers();
        public readonly GSOAnimationPages AnimationPages = new GSOAnimationPages();

        public EnumAction3D Action { get; set; }
        public GSOLayer MemoryLayer { get; private set; }

        /// <summary>The layer that drawn features go to: the memory layer unless set.</summary>
        public GSOLayer DestLayerFeatureAdd { get; set; }

        /// <summary>What the last camera call was given: a camera state, a position or a feature.</summary>
        public object CameraTarget { get; private set; }

        /// <summary>
        /// Does nothing in this stub, whereas the real globe redraws the scene so that changed
        /// styles and features show.
        /// </summary>
        public void Refresh()
        {
        }

        public void JumpToCameraState(GSOCameraState state)
        {
            CameraTarget = state;
        }

        /// <summary>
        /// In this stub only the position is recorded. The altitude mode, heading, tilt and
        /// distance are ignored, whereas the real globe moves the camera according to them.
        /// </summary>
        public void FlyToPosition(GSOPoint3d position, EnumAltitudeMode altitudeMode, double heading, double tilt, double distance)
        {
            CameraTarget = position;
        }

        public void FlyToFeature(GSOFeature feature, double heading, double tilt, double distance)
        {
            CameraTarget = feature;
        }

        public void JumpToFeature(GSOFeature feature, double distance)
        {
            CameraTarget = feature;
        }
    }

    public static class GSOFeatureToolkit
    {
        /// <summary>Joins two pipelines where the end of the first line meets the start of the second:
        /// the ends asked for move, to the point halfway between them when both do. The joint's
        /// length is the renderer's.</summary>
        public static void ButtjointPipeline(GSOGeometry first, GSOGeometry second, bool joinFirst, bool joinSecond, double jointLength)
        {
            List<GSOPoint3ds> firstParts = ((GSOGeoPolyline3D)first).Parts;
            GSOPoint3ds from = firstParts[firstParts.Count - 1];
            GSOPoint3ds to = ((GSOGeoPolyline3D)second).Parts[0];
            GSOPoint3d a = from[from.Count - 1];
            GSOPoint3d b = to[0];
            GSOPoint3d joint = !joinSecond ? b : !joinFirst ? a : new GSOPoint3d((a.X + b.X) / 2, (a.Y + b.Y) / 2, (a.Z + b.Z) / 2);
            if (joinFirst)
            {
                from[from.Count - 1] = joint;
            }
            if (joinSecond)
            {
                to[0] = joint;
            }
        }
    }
}
