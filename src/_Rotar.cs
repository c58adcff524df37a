/*
 * Spins the object about z on each physics step, and an mDir of -1 reverses the spin.
 */
using UnityEngine;

public class _Rotar : MonoBehaviour
{
    public int mDir = 1;
    public float VelocidaddeRotacion = 10f;

    private void FixedUpdate()
    {
        transform.Rotate(Vector3.forward * mDir, VelocidaddeRotacion * 0.1f);
    }
}
