// Stand-in for the globe engine's geometry utilities (GeoScene.Engine). The clipping is computed
// for real by NetTopologySuite, in the plane of X and Y.
using System.Collections.Generic;
using GeoScene.Data;
using NetTopologySuite.Geometries;

namespace GeoScene.Engine
{
    public static class GSODataEngineUtility
    {
        private static readonly GeometryFactory factory = new GeometryFactory();

        /// <summary>Adds the parts of the line that lie inside the polygon to result as polyline
        /// features; count gets how many were added. Nothing is added unless the first feature is
        /// a polyline and the second a polygon.</summary>
        public static void GSLineClipPolygon(GSOFeature line, GSOFeature polygon, ref GSOFeatures result, ref int count)
        {
            GSOGeoPolyline3D lineGeometry = line == null ? null : line.Geometry as GSOGeoPolyline3D;
            GSOGeoPolygon3D polygonGeometry = polygon == null ? null : polygon.Geometry as GSOGeoPolygon3D;
            count = 0;
            if (lineGeometry == null || polygonGeometry == null)
            {
                return;
            }
            List<LineString> lines = lineGeometry.Parts.ConvertAll(part => factory.CreateLineString(ToCoordinates(part, false)));
            Geometry clipped = factory.CreateMultiLineString(lines.ToArray()).Intersection(ToPolygon(polygonGeometry));
            for (int i = 0; i < clipped.NumGeometries; i++)
            {
                LineString piece = clipped.GetGeometryN(i) as LineString;
                if (piece != null && !piece.IsEmpty)
                {
                    GSOGeoPolyline3D geometry = new GSOGeoPolyline3D();
                    geometry.AddPart(ToPoints(piece.Coordinates, false));
                    result.Add(new GSOFeature { Geometry = geometry });
                    count++;
                }
            }
        }

        /// <summary>Adds the overlap of the two polygons to result as polygon features; count gets
        /// how many were added.</summary>
        public static void GSPolygonClipPolygon(GSOFeature polygon, GSOFeature clip, ref GSOFeatures result, ref int count)
        {
            GSOGeoPolygon3D polygonGeometry = polygon == null ? null : polygon.Geometry as GSOGeoPolygon3D;
            GSOGeoPolygon3D clipGeometry = clip == null ? null : clip.Geometry as GSOGeoPolygon3D;
            count = 0;
            if (polygonGeometry == null || clipGeometry == null)
            {
                return;
            }
            Geometry clipped = ToPolygon(polygonGeometry).Intersection(ToPolygon(clipGeometry));
            for (int i = 0; i < clipped.NumGeometries; i++)
            {
                Polygon piece = clipped.GetGeometryN(i) as Polygon;
                if (piece != null && !piece.IsEmpty)
                {
                    GSOGeoPolygon3D geometry = new GSOGeoPolygon3D();
                    geometry.AddPart(ToPoints(piece.Shell.Coordinates, true));
                    foreach (LinearRing ring in piece.Holes)
                    {
                        geometry.AddPart(ToPoints(ring.Coordinates, true));
                    }
                    result.Add(new GSOFeature { Geometry = geometry });
                    count++;
                }
            }
        }

        private static Polygon ToPolygon(GSOGeoPolygon3D polygon)
        {
            List<LinearRing> rings = polygon.Parts.ConvertAll(part => factory.CreateLinearRing(ToCoordinates(part, true)));
            return factory.CreatePolygon(rings[0], rings.GetRange(1, rings.Count - 1).ToArray());
        }

        private static Coordinate[] ToCoordinates(GSOPoint3ds points, bool closed)
        {
            List<Coordinate> coordinates = points.ConvertAll(p => (Coordinate)new CoordinateZ(p.X, p.Y, p.Z));
            if (closed && !coordinates[0].Equals2D(coordinates[coordinates.Count - 1]))
            {
                coordinates.Add(coordinates[0]);
            }
            return coordinates.ToArray();
        }

        /// <summary>A ring's closing point, the same as its first, is left out.</summary>
        private static GSOPoint3ds ToPoints(Coordinate[] coordinates, bool ring)
        {
            GSOPoint3ds points = new GSOPoint3ds();
            for (int i = 0; i < coordinates.Length - (ring ? 1 : 0); i++)
            {
                double z = coordinates[i].Z;
                points.Add(new GSOPoint3d(coordinates[i].X, coordinates[i].Y, double.IsNaN(z) ? 0 : z));
            }
            return points;
        }
    }
}
