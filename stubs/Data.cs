// Stand-in for the globe engine's data classes (GeoScene.Data): features, layers, geometries,
// styles and particles. They keep what the program sets on them; nothing is drawn.
using System.Collections.Generic;
using System.Drawing;

namespace GeoScene.Data
{
    public enum GSGeoType { GEO_3D_MODEL, GEO_3D_POLYLINE, GEO_3D_POLYGON, GEO_3D_PARTICLE }

    public enum EnumAltitudeMode { ABSOLUTE, TERRAIN }

    public struct GSOPoint3d
    {
        public double X, Y, Z;

        public GSOPoint3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    public class GSOPoint3ds : List<GSOPoint3d>
    {
    }

    public class GSOStyle
    {
        public GSOStyle Clone()
        {
            return (GSOStyle)MemberwiseClone();
        }
    }

    public class GSOArrowStyle
    {
        public Color ArrowColor { get; set; }
        public bool Playing { get; private set; }

        public void Play()
        {
            Playing = true;
        }
    }

    public class GSOPipeLineStyle3D : GSOStyle
    {
        public double Radius { get; set; }
        public int Slice { get; set; }
        public Color LineColor { get; set; }
        public GSOArrowStyle ArrowStyle { get; set; }
        public bool ArrowVisible { get; set; }
        public bool UsingBlur { get; set; }
    }

    public abstract class GSOGeometry
    {
        public abstract GSGeoType Type { get; }
        public GSOStyle Style { get; set; }
        public EnumAltitudeMode AltitudeMode { get; set; }

        /// <summary>The copy has its own style, so restyling it leaves this geometry as it is.</summary>
        public GSOGeometry Clone()
        {
            GSOGeometry copy = (GSOGeometry)MemberwiseClone();
            copy.Style = Style == null ? null : Style.Clone();
            return copy;
        }
    }

    public class GSOGeoModel : GSOGeometry
    {
        private GSOPoint3d position;

        public override GSGeoType Type { get { return GSGeoType.GEO_3D_MODEL; } }
        public GSOPoint3d Position { get { return position; } }
        public double PositionX { get { return position.X; } set { position.X = value; } }
        public double Scale { get; private set; }
        public double RotateZ { get; set; }
        public string FilePath { get; set; }

        public void SetPosition(double x, double y, double z)
        {
            position = new GSOPoint3d(x, y, z);
        }

        public void SetScale(double scale)
        {
            Scale = scale;
        }
    }

    public class GSOGeoPolyline3D : GSOGeometry
    {
        public readonly List<GSOPoint3ds> Parts = new List<GSOPoint3ds>();

        public override GSGeoType Type { get { return GSGeoType.GEO_3D_POLYLINE; } }

        public void AddPart(GSOPoint3ds part)
        {
            Parts.Add(part);
        }
    }

    /// <summary>A polygon: its first part is the outer ring, the others are holes.</summary>
    public class GSOGeoPolygon3D : GSOGeometry
    {
        public readonly List<GSOPoint3ds> Parts = new List<GSOPoint3ds>();

        public override GSGeoType Type { get { return GSGeoType.GEO_3D_POLYGON; } }

        public void AddPart(GSOPoint3ds part)
        {
            Parts.Add(part);
        }
    }

    public class GSOFeature
    {
        public GSOFeature()
        {
            Visible = true;
        }

        public string Name { get; set; }
        public GSOGeometry Geometry { get; set; }
        public bool Visible { get; set; }

        public GSOFeature Clone()
        {
            GSOFeature copy = (GSOFeature)MemberwiseClone();
            copy.Geometry = Geometry == null ? null : Geometry.Clone();
            return copy;
        }
    }

    public class GSOFeatures : List<GSOFeature>
    {
        public int Length { get { return Count; } }
    }

    public class GSOLayer
    {
        private readonly GSOFeatures features = new GSOFeatures();

        public string Caption { get; set; }
        public int FeatureCount { get { return features.Count; } }

        /// <summary>The feature at the index, or null past the last one.</summary>
        public GSOFeature GetAt(int index)
        {
            return index < features.Count ? features[index] : null;
        }

        public GSOFeatures GetFeatureByName(string name, bool caseSensitive)
        {
            GSOFeatures found = new GSOFeatures();
            found.AddRange(features.FindAll(f => string.Equals(f.Name, name,
                caseSensitive ? System.StringComparison.Ordinal : System.StringComparison.OrdinalIgnoreCase)));
            return found;
        }

        public void AddFeature(GSOFeature feature)
        {
            features.Add(feature);
        }

        public void AddFeatures(GSOFeatures added)
        {
            features.AddRange(added);
        }

        public void RemoveAllFeature()
        {
            features.Clear();
        }
    }

    public class GSOParticleEffector
    {
    }

    /// <summary>What the ring and the point emitters share.</summary>
    public abstract class GSOParticleEmitter
    {
        private readonly List<GSOParticleEffector> effectors = new List<GSOParticleEffector>();

        public PointF SizeFix { get; private set; }
        public float LifeFix { get; set; }
        public float EmitPerSec { get; set; }
        public Color ColorRndStart { get; set; }
        public Color ColorRndEnd { get; set; }
        public string TexturePath { get; set; }

        public void SetSizeFix(float x, float y)
        {
            SizeFix = new PointF(x, y);
        }

        public int GetEffectorCount()
        {
            return effectors.Count;
        }

        public GSOParticleEffector GetEffectorAt(int index)
        {
            return effectors[index];
        }
    }

    public class GSORingParticleEmitter : GSOParticleEmitter
    {
        public float OuterRadius { get; set; }
    }

    public class GSOPointParticleEmitter : GSOParticleEmitter
    {
    }

    public class GSOGeoParticle : GSOGeometry
    {
        private readonly List<GSOParticleEmitter> emitters = new List<GSOParticleEmitter>();

        public override GSGeoType Type { get { return GSGeoType.GEO_3D_PARTICLE; } }

        public void AddEmitter(GSOParticleEmitter emitter)
        {
            emitters.Add(emitter);
        }

        public int GetEmitterCount()
        {
            return emitters.Count;
        }

        /// <summary>The emitter at the index, or null past the last one.</summary>
        public GSOParticleEmitter GetEmitterAt(int index)
        {
            return index < emitters.Count ? emitters[index] : null;
        }
    }
}
