using UnityEngine;

public class Slide_Comportamiento : MonoBehaviour
{
    float myValor;
    bool empujado;

    private void FixedUpdate()
    {
        // Without a SlideComp call in the last step the slider drops 0.3 per second; the flag
        // clears each step, so calls must keep coming.
        if (!empujado)
        {
            myValor = GetComponent<UnityEngine.UI.Slider>().value;
            myValor -= Time.deltaTime * 0.3f;
            GetComponent<UnityEngine.UI.Slider>().value = myValor;
        }
        empujado = false;
    }

    public void SlideComp()
    {
        empujado = true;
    }
}
