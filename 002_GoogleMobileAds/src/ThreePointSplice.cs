using UnityEngine;

/// <summary>
/// A three-slice bar: two end caps keep their size while the middle stretches to the set width.
/// A bar narrower than both caps shrinks the caps to half the width each.
/// </summary>
public class ThreePointSplice : CreateMeshBase
{
    [SerializeField]
    private float barWidth = 1.0f;
    public float height = 1.0f;

    // Width of each cap in units, and the fraction of the texture region each cap takes.
    public float capWidth = 0.25f;
    public float capUVFraction = 0.25f;

    public float width
    {
        get
        {
            return barWidth;
        }
        set
        {
            barWidth = value;
            Build();
        }
    }

    protected override void BuildMesh(Mesh target)
    {
        float cap = Mathf.Min(capWidth, barWidth * 0.5f);
        Vector3 corner = BottomLeft(barWidth, height);
        Rect uv = selectedUV;

        float[] xs = { 0, cap, barWidth - cap, barWidth };
        float[] us = { uv.xMin, uv.xMin + uv.width * capUVFraction, uv.xMax - uv.width * capUVFraction, uv.xMax };

        // Four columns of a bottom and a top vertex, left to right.
        Vector3[] vertices = new Vector3[8];
        Vector2[] uvs = new Vector2[8];
        Vector3[] normals = new Vector3[8];
        for (int i = 0; i < 4; i++)
        {
            vertices[i * 2] = corner + new Vector3(xs[i], 0, 0);
            vertices[i * 2 + 1] = corner + new Vector3(xs[i], height, 0);
            uvs[i * 2] = new Vector2(us[i], uv.yMin);
            uvs[i * 2 + 1] = new Vector2(us[i], uv.yMax);
            normals[i * 2] = Vector3.back;
            normals[i * 2 + 1] = Vector3.back;
        }

        // Each slice as two triangles, clockwise as seen from the camera.
        int[] triangles = new int[18];
        for (int i = 0; i < 3; i++)
        {
            int bl = i * 2;
            triangles[i * 6] = bl;
            triangles[i * 6 + 1] = bl + 1;
            triangles[i * 6 + 2] = bl + 2;
            triangles[i * 6 + 3] = bl + 1;
            triangles[i * 6 + 4] = bl + 3;
            triangles[i * 6 + 5] = bl + 2;
        }

        target.Clear();
        target.vertices = vertices;
        target.uv = uvs;
        target.normals = normals;
        target.triangles = triangles;
    }
}
