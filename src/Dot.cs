/*
 * Highlights one page indicator. setDot keeps the sprite at index at full alpha and dims every
 * other sprite to 0.2, so index 1 of three dots gives 0.2, 1, 0.2.
 */
using UnityEngine;

public class Dot : MonoBehaviour {

    public UISprite[] dot;

    public void setDot(int index)
    {
        for (int i = 0; i < dot.Length; i++)
        {
            float a = 1;
            if (i != index)
            {
                a = 0.2f;
            }
            Color colorTMP = dot[i].color;
            colorTMP.a = a;
            dot[i].color = colorTMP;
        }
    }

    
}
