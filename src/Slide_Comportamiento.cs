/*
 * Drains the slider by 0.3 per second unless SlideComp was called since the last physics step.
 */
using UnityEngine;

public class Slide_Comportamiento : MonoBehaviour
{
    bool empujado;

    private void FixedUpdate()
    {
        if (!empujado)
        {
            GetComponent<UnityEngine.UI.Slider>().value -= Time.deltaTime * 0.3f;
        }
        empujado = false;
    }

    public void SlideComp()
    {
        empujado = true;
    }
}
