/*
 * Emits one particle each time this object's accumulated travel passes the spacing `between`,
 * spreading particles evenly along its path. Each frame adds the move since the last frame to the
 * leftover in distanceSinceLast. It then moves the shared emitter to each spacing point before
 * emitting.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Particles/Emit at set Travel Distance")]
public class EmitterSetDistance : MonoBehaviour {

    public ParticleEmitter emitter;
    private Transform myTransform;
    
    public float between;
    private float distanceSinceLast;
    
    Vector3 previousPosition = Vector3.zero;
    private bool hasPreviousPosition;

    void Start() {
        myTransform = transform;
    }

    void Update()  {
        UpdateEmitter();
    }
    
    private void UpdateEmitter() {
        // The first frame only records a position. A spacing of zero or less is skipped, since the
        // loop could never end.
        if (hasPreviousPosition && between > 0) {
            Vector3 difference = myTransform.position - previousPosition;
            float distance = difference.magnitude + distanceSinceLast;
            difference.Normalize();
            
            int particlesEmitted = 0;
            while (distance > between) {
                float extraDistance = 0;
                if (distanceSinceLast > 0) {
                    extraDistance = (between - distanceSinceLast) / between;
                }
                // With between 1, leftover 0.4 and a 2.5 move, particles land 0.6 and 1.6 along,
                // and 0.9 carries over.
                float positionAlongVector = extraDistance * between;
                float particleDistanceAlongVector = particlesEmitted * between;
                Vector3 location = previousPosition + (difference * positionAlongVector) + (difference * particleDistanceAlongVector);
                distance -= between;
                particlesEmitted++;
                emitter.transform.position = location;
                emitter.Emit(1);
            }
            distanceSinceLast = distance;
        }
        previousPosition = myTransform.position;
        hasPreviousPosition = true;
    }
}
