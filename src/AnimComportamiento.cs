/*
 * Snaps the object onto its parent's origin, then destroys it after tiempoDeVida seconds.
 */
using UnityEngine;

public class AnimComportamiento : MonoBehaviour
{
    public int tiempoDeVida = 1;

    private void Awake()
    {
        transform.localPosition = Vector3.zero;
        Destroy(gameObject, tiempoDeVida);
    }
}
