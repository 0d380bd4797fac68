/*
 * Marks objects that StateManager destroys on a switch and that AnimationTransition waits for.
 */
using UnityEngine;


public class StateParent : MonoBehaviour
{
}
