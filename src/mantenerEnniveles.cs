using UnityEngine;

/// <summary>
/// Both methods are empty, so it does nothing at runtime.
/// </summary>
public class mantenerEnniveles : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
