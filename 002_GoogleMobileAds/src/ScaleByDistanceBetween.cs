/*
 * Sets this object's local scale on the chosen axes to the world distance between two targets,
 * recomputed every frame so it follows them.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Transform/Scale is Distance Between")]
public class ScaleByDistanceBetween : MonoBehaviour {
    
    private Transform myTransform;
    public Transform target1;
    public Transform target2;
    
    public bool inX = true;
    public bool inY = true;
    public bool inZ = true;

    void Start() {
        myTransform = transform;
    }

    void Update() {
        float distance = (target1.position - target2.position).magnitude;
        // Axes that are switched off keep their current scale.
        Vector3 newScale = myTransform.localScale;
        if(inX)
            newScale.x = distance;
        if(inY)
            newScale.y = distance;
        if(inZ)
            newScale.z = distance;
        
        myTransform.localScale = newScale;
    }
}
