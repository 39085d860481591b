/*
 * Hides the sprite at Start, then runs a coroutine that fades its alpha from 1 down to about 0 and
 * then back up to 1. Each step changes alpha by 0.05 and waits 0.05 s.
 */
using UnityEngine;
using System.Collections;

public class FadeOut : MonoBehaviour
{
    SpriteRenderer rend;
    // Use this for initialization
    void Start()
    {
        rend = GetComponent<SpriteRenderer>();
        Color c = rend.material.color;
        c.a = 0;
        rend.material.color = c;
        // The string must match the coroutine method name exactly, or the fade never starts.
        StartCoroutine("Fadeout");
    }

    IEnumerator Fadeout()
    {
        // The -0.05 bound lets the last step reach about zero despite float drift.
        for (float f = 1f; f >= -0.05f; f -= 0.05f)
        {
            Color c = rend.material.color;
            c.a = f;
            rend.material.color = c;
            yield return new WaitForSeconds(.05f);
        }

        // The half-step slack absorbs float drift, so the last step reaches 1.
        for (float f = 0.05f; f <= 1.025f; f += 0.05f)
        {
            Color c = rend.material.color;
            c.a = f;
            rend.material.color = c;
            yield return new WaitForSeconds(.05f);
        }

    }
}
