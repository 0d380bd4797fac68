using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Base of the components that build their own flat mesh (CreateQuad, CreateGradientQuad,
/// ThreePointSplice) into the GameObject's MeshFilter. The texture can be an atlas: each named
/// region is a rectangle of it in UV space, and the selected one is mapped onto the mesh.
/// </summary>
public abstract class CreateMeshBase : MonoBehaviour
{
    [Serializable]
    public class AtlasRegion
    {
        public string name = string.Empty;
        public Rect uvRect = new Rect(0, 0, 1, 1);
    }

    public List<AtlasRegion> atlas = new List<AtlasRegion>();

    // Which point of the mesh sits at the transform; custom uses customAnchor, a fraction of the
    // mesh's size from its bottom-left corner.
    public EMeshAnchor anchor = EMeshAnchor.center;
    public Vector2 customAnchor = new Vector2(0.5f, 0.5f);

    [SerializeField]
    private int selectedAtlasID = 0;

    private Mesh mesh;

    /// <summary>
    /// The atlas region shown; an index with no region shows the whole texture.
    /// </summary>
    public int atlasIDSelected
    {
        get
        {
            return selectedAtlasID;
        }
        set
        {
            selectedAtlasID = value;
            Build();
        }
    }

    /// <summary>
    /// The index of the atlas region with this name, or -1 when there is none.
    /// </summary>
    public int GetAtlasID(string name)
    {
        for (int i = 0; i < atlas.Count; i++)
        {
            if (atlas[i].name == name)
            {
                return i;
            }
        }
        return -1;
    }

    public virtual void Start()
    {
        Build();
    }

    /// <summary>
    /// Rebuilds the mesh from the current values and hands it to the MeshFilter.
    /// </summary>
    protected void Build()
    {
        if (mesh == null)
        {
            mesh = new Mesh();
        }

        BuildMesh(mesh);
        mesh.RecalculateBounds();

        MeshFilter filter = GetComponent<MeshFilter>();
        if (filter != null)
        {
            filter.mesh = mesh;
        }
    }

    protected abstract void BuildMesh(Mesh target);

    /// <summary>
    /// The selected atlas region in UV space.
    /// </summary>
    protected Rect selectedUV
    {
        get
        {
            if (selectedAtlasID >= 0 && selectedAtlasID < atlas.Count)
            {
                return atlas[selectedAtlasID].uvRect;
            }
            return new Rect(0, 0, 1, 1);
        }
    }

    /// <summary>
    /// Where the bottom-left corner of a mesh of this size goes so that the anchor point sits at
    /// the transform.
    /// </summary>
    protected Vector3 BottomLeft(float width, float height)
    {
        Vector2 fraction = customAnchor;
        switch (anchor)
        {
            case EMeshAnchor.center: fraction = new Vector2(0.5f, 0.5f); break;
            case EMeshAnchor.left: fraction = new Vector2(0.0f, 0.5f); break;
            case EMeshAnchor.right: fraction = new Vector2(1.0f, 0.5f); break;
            case EMeshAnchor.top: fraction = new Vector2(0.5f, 1.0f); break;
            case EMeshAnchor.bottom: fraction = new Vector2(0.5f, 0.0f); break;
            case EMeshAnchor.topLeft: fraction = new Vector2(0.0f, 1.0f); break;
            case EMeshAnchor.topRight: fraction = new Vector2(1.0f, 1.0f); break;
            case EMeshAnchor.bottomLeft: fraction = new Vector2(0.0f, 0.0f); break;
            case EMeshAnchor.bottomRight: fraction = new Vector2(1.0f, 0.0f); break;
        }
        return new Vector3(-fraction.x * width, -fraction.y * height, 0);
    }
}
