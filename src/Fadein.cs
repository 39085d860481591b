using UnityEngine;
using System.Collections;

/// <summary>
/// Hidden at start. Stays invisible until StartFading is called.
/// </summary>
public class Fadein : MonoBehaviour
{

    SpriteRenderer rend;
    // Use this for initialization
    void Start()
    {
        rend = GetComponent<SpriteRenderer>();
        Color c = rend.material.color;
        c.a = 0;
        rend.material.color = c;
    }

    IEnumerator FadeIn()
    {
        // Steps of 0.05 per 0.05 s give about a 1 second fade. The half-step slack absorbs float
        // drift, so the last step reaches 1.
        for (float f = 0.05f; f <= 1.025f; f += 0.05f)
        {
            Color c = rend.material.color;
            c.a = f;
            rend.material.color = c;
            yield return new WaitForSeconds(.05f);
        }
    }

    public void StartFading()
    {
        StartCoroutine("FadeIn");
    }
}
