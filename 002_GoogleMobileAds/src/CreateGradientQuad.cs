/*
 * Gives each corner of the CreateQuad mesh its own colour: every property setter stores its colour
 * and calls Build at once, and BuildMesh takes GetCornerColors as the vertex colours.
 */
using UnityEngine;

/// <summary>
/// A quad whose four corners each have their own colour, blended across it.
/// </summary>
public class CreateGradientQuad : CreateQuad
{
    [SerializeField]
    private Color bottomLeft = Color.white;
    [SerializeField]
    private Color bottomRight = Color.white;
    [SerializeField]
    private Color topLeft = Color.white;
    [SerializeField]
    private Color topRight = Color.white;

    public Color bottomLeftCol
    {
        get { return bottomLeft; }
        // Each setter rebuilds the whole mesh, so changing all four corners builds it four times.
        set { bottomLeft = value; Build(); }
    }

    public Color bottomRightCol
    {
        get { return bottomRight; }
        set { bottomRight = value; Build(); }
    }

    public Color topLeftCol
    {
        get { return topLeft; }
        set { topLeft = value; Build(); }
    }

    public Color topRightCol
    {
        get { return topRight; }
        set { topRight = value; Build(); }
    }

    protected override Color[] GetCornerColors()
    {
        // The order must match the vertex order CreateQuad writes: bottom-left, bottom-right,
        // top-left, top-right.
        return new Color[] { bottomLeft, bottomRight, topLeft, topRight };
    }
}
