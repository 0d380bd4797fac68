using UnityEngine;

/// <summary>
/// Builds a flat quad of its size facing the camera (towards -z), placed by its anchor and
/// textured with the selected atlas region.
/// </summary>
public class CreateQuad : CreateMeshBase
{
    public Vector2 size = Vector2.one;

    /// <summary>
    /// The quad's height in its own units (world units at scale 1).
    /// </summary>
    public float height
    {
        get
        {
            return size.y;
        }
    }

    protected override void BuildMesh(Mesh target)
    {
        Vector3 corner = BottomLeft(size.x, size.y);
        Rect uv = selectedUV;

        target.Clear();
        // Corners in the order bottom-left, bottom-right, top-left, top-right.
        target.vertices = new Vector3[]
        {
            corner,
            corner + new Vector3(size.x, 0, 0),
            corner + new Vector3(0, size.y, 0),
            corner + new Vector3(size.x, size.y, 0)
        };
        target.uv = new Vector2[]
        {
            new Vector2(uv.xMin, uv.yMin),
            new Vector2(uv.xMax, uv.yMin),
            new Vector2(uv.xMin, uv.yMax),
            new Vector2(uv.xMax, uv.yMax)
        };
        target.normals = new Vector3[] { Vector3.back, Vector3.back, Vector3.back, Vector3.back };
        target.colors = GetCornerColors();
        // Clockwise as seen from the camera, so the front faces it.
        target.triangles = new int[] { 0, 2, 1, 2, 3, 1 };
    }

    /// <summary>
    /// Vertex colours in corner order; white for a plain quad.
    /// </summary>
    protected virtual Color[] GetCornerColors()
    {
        return new Color[] { Color.white, Color.white, Color.white, Color.white };
    }
}
