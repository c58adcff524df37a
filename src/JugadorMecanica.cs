/*
 * Moves the object one unit per key press and spawns Wave at its position on a right click.
 */
using UnityEngine;

public class JugadorMecanica : MonoBehaviour
{
    Vector2 myPos;
    public GameObject Wave;


    private void Awake()
    {
        // myPos caches the start position, and each move writes it back as a Vector2, so z becomes
        // 0 and any outside change to position is lost.
        myPos = transform.position;
    }
    void Update()
    {
        if (Input.GetMouseButtonDown(1))
        {
            Instantiate(Wave, transform.position, Quaternion.identity);
        }

        // Because this is an else-if chain, only one key acts per frame, checked in the order A,
        // W, S, D.
        if (Input.GetKeyDown(KeyCode.A))
        {
            myPos.x -= 1;
            transform.position = myPos;
        }
        else if (Input.GetKeyDown(KeyCode.W))
        {
            myPos.y += 1;
            transform.position = myPos;
        }
        else if (Input.GetKeyDown(KeyCode.S))
        {
            myPos.y -= 1;
            transform.position = myPos;
        }
        else if (Input.GetKeyDown(KeyCode.D))
        {
            myPos.x += 1;
            transform.position = myPos;
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log("Alguien entro ");
    }
}
