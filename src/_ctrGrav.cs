using UnityEngine;

public class _ctrGrav : MonoBehaviour
{
    public Transform Planeta;
    Vector3 directionFromPlanet;
    float gravitationalForce = 15f;
    // Start is called before the first frame update
    void Start()
    {
        directionFromPlanet = Vector3.zero;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // Unit direction from Planeta to this object, so the force has a fixed size of 15 whatever
        // the distance.
        directionFromPlanet = (transform.position - Planeta.position).normalized;
        // The force is applied to Planeta's body, pulling it toward this object; Planeta needs a
        // Rigidbody2D.
        Planeta.GetComponent<Rigidbody2D>().AddForce(directionFromPlanet * gravitationalForce);
    }
}
