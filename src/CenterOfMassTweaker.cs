/*
 * Moves a Rigidbody's center of mass to a marker Transform on Awake and draws it as a magenta
 * gizmo.
 */
using UnityEngine;

public partial class CenterOfMassTweaker : MonoBehaviour
{
    [SerializeField] private Rigidbody _rigidbody;
    [SerializeField] private Transform _centerOfMass;

    void Awake()
    {
        // Assumes the marker is a direct child of the Rigidbody, since localPosition is
        // parent-relative while centerOfMass is body-local.
        _rigidbody.centerOfMass = _centerOfMass.localPosition;
        _rigidbody.collisionDetectionMode = CollisionDetectionMode.Continuous;
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = Color.magenta;
        // Converts the body-local center to world space.
        Gizmos.DrawWireSphere(_rigidbody.transform.TransformPoint(_rigidbody.centerOfMass), 0.1f);
    }
}
