/*
 * Spawns a grid of _CuboGrid copies one unit apart, starting at startPoint, once when the object
 * wakes.
 */
using UnityEngine;

public class AddArrayForPoints : MonoBehaviour
{
    public Vector2 numeroColumnas;
    public Vector2 startPoint;
    public GameObject _CuboGrid;

    float _Alto;
    float _Ancho;
    float startX;
    float startY;
    private void Awake()
    {
        float startX = startPoint.x;
        // Both loop bounds are inclusive, so numeroColumnas (2, 3) gives 3 columns of 4 cubes,
        // twelve in all.
        for (int i = 0; i <= numeroColumnas.x; i++)
        {
            float startY = startPoint.y;
            for (int ii = 0; ii <= numeroColumnas.y; ii++)
            {
                Instantiate(_CuboGrid, new Vector3(startX, startY), Quaternion.identity);
                startY++;
            }

            startX++;
        }
    }
}
