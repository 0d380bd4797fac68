/*
 * Turns a separate bar object into a progress bar along x or y. Setup runs from Start or on the
 * first AssignProgress. It places a low and a high marker at the bar's two ends and a progress
 * object between them. It then gives the bar's MoveInbetween and ScaleByDistanceBetween the low
 * marker and the progress object as targets. AssignProgress moves the progress object and sets the
 * texture scale on the same axis to the same amount.
 */
using UnityEngine;

public class ProgressBar : MonoBehaviour
{
    public enum EProgressDirection
    {
        x,
        y
    }

    public EProgressDirection direction = EProgressDirection.y;

    private Transform highPoint;

    private Transform lowPoint;

    private MoveInbetween progress;

    public GameObject graphicalBar;

    private Transform graphicalTransform;

    private MoveInbetween graphicalMover;

    private ScaleByDistanceBetween graphicalScaler;

    private Renderer graphicalRenderer;

    private bool beenSetup;

    public void Start()
    {
        Setup();
    }

    private void Setup()
    {
        // Avoid multiple initialisations.
        if (beenSetup)
        {
            return;
        }

        // This is set before the checks, so a failed setup is not retried; AssignProgress then
        // finds progress null and logs an error.
        beenSetup = true;

        // Validate the graphical bar.
        if (graphicalBar == null)
        {
            Debug.LogError("no graphical aspect of Progress bar : " + base.name);
            return;
        }

        if (graphicalBar.transform == base.transform)
        {
            Debug.LogError("graphical bar of progress bar cannot be the same transform as this script is on : " + base.name);
            return;
        }

        // Get references.
        graphicalTransform = graphicalBar.transform;
        graphicalMover = graphicalBar.GetComponent<MoveInbetween>();
        graphicalScaler = graphicalBar.GetComponent<ScaleByDistanceBetween>();
        graphicalRenderer = graphicalBar.GetComponent<Renderer>();

        // Calculate offsets.
        Bounds bounds = graphicalRenderer.bounds;
        Vector3 min = bounds.min;
        Vector3 max = bounds.max;
        min -= graphicalTransform.position;
        max -= graphicalTransform.position;

        // Add move inbetween script.
        if (graphicalMover == null)
        {
            // Missing helper components are added here, so the bar itself needs only a Renderer.
            graphicalMover = graphicalBar.AddComponent<MoveInbetween>();
        }

        // Add scale script.
        if (graphicalScaler == null)
        {
            graphicalScaler = graphicalBar.AddComponent<ScaleByDistanceBetween>();
        }

        // Low Point
        if (lowPoint == null)
        {
            // Each marker sits half the bar's local scale from its centre. A bar at y 0 with
            // localScale.y 2 gets the low point at y -1 and the high point at y +1.
            Vector3 offset = Vector3.zero;

            if (direction == EProgressDirection.x)
            {
                offset = new Vector3(-graphicalTransform.localScale.x * 0.5f, 0f, 0f);
            }
            else
            {
                offset = new Vector3(0f, -graphicalTransform.localScale.y * 0.5f, 0f);
            }

            lowPoint = new GameObject("Low Point").transform;
            lowPoint.parent = base.transform;
            lowPoint.position = graphicalTransform.position + offset;
        }

        // High Point
        if (highPoint == null)
        {
            Vector3 offset = Vector3.zero;

            if (direction == EProgressDirection.x)
            {
                offset = new Vector3(graphicalTransform.localScale.x * 0.5f, 0f, 0f);
            }
            else
            {
                offset = new Vector3(0f, graphicalTransform.localScale.y * 0.5f, 0f);
            }

            highPoint = new GameObject("High Point").transform;
            highPoint.parent = base.transform;
            highPoint.position = graphicalTransform.position + offset;
        }

        // Progress Controller
        if (progress == null)
        {
            GameObject progressObject = new GameObject("progress");
            progress = progressObject.AddComponent<MoveInbetween>();
            progressObject.transform.parent = base.transform;
        }
        // Progress starts at amountBetween 0 between the two markers, with moveOnUpdate off, and
        // AssignProgress drives it through Move.
        progress.amountBetween = 0f;
        progress.target1 = lowPoint.transform;
        progress.target2 = highPoint.transform;
        progress.moveOnUpdate = false;

        // Setup graphical component.
        graphicalMover.target1 = lowPoint;
        graphicalMover.target2 = progress.transform;
        // An amountBetween of .5, with the low marker and the progress object as targets, keeps
        // the bar in the middle of the gap it is scaled across.
        graphicalMover.amountBetween = .5f;

        graphicalScaler.target1 = lowPoint;
        graphicalScaler.target2 = progress.transform;
        // Only the progress axis is flagged for scaling.
        graphicalScaler.inX = ((direction == EProgressDirection.x) ? true : false);
        graphicalScaler.inY = ((direction == EProgressDirection.y) ? true : false);
        graphicalScaler.inZ = false;
    }

    /// <summary>
    /// p goes unchanged to both progress.Move and the texture scale. For example, 0.25 sets the
    /// tiling on the chosen axis to 0.25, so a quarter of the texture spans the bar instead of the
    /// whole texture being squeezed.
    /// </summary>
    public void AssignProgress(float p)
    {
        Setup();

        if (progress == null)
        {
            Debug.LogError("progress (MoveInBetween) not found on : " + base.name);
            return;
        }

        progress.Move(p);
        // Accessing material gives this renderer its own copy, so other objects that share the
        // material keep their scale.
        Vector2 scale = graphicalRenderer.material.mainTextureScale;
        if (direction == EProgressDirection.x)
        {
            scale.x = p;
        }
        else
        {
            scale.y = p;
        }
        graphicalRenderer.material.mainTextureScale = scale;
    }
}
