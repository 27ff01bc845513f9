/*
 * Fades a sprite out each time its object is enabled. A coroutine samples the alpha curve at
 * elapsed time times speed once per frame and deactivates the object once alpha is zero or below,
 * so the curve must reach zero for the fade to end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 淡出黑幕
/// </summary>
public class BlackScreen : MonoBehaviour
{
    public SpriteRenderer spriteRenderer;
    public AnimationCurve curve;

    [Range(0.5f, 2f)]
    public float speed = 1f;
    private Color tmpColor;

    private void Awake()
    {
        // Falls back to the SpriteRenderer on the same object when none is assigned.
        if (spriteRenderer == null)
        {
            spriteRenderer = GetComponent<SpriteRenderer>();
        }
    }

    private void OnEnable()
    {
        StartCoroutine(Black());
    }

    public IEnumerator Black()
    {
        float timer = 0f;
        tmpColor = spriteRenderer.color;
        do{
            timer += Time.deltaTime;
            // With speed 2, after 0.5 s the curve is read at 1.0, so a curve reaching zero at 1
            // ends the fade in half a second.
            SetColorAlpha(curve.Evaluate(timer * speed));
            yield return null;
        }while(tmpColor.a > 0f);
        this.gameObject.SetActive(false);
    }

    private void SetColorAlpha(float a)
    {
        tmpColor.a = a;
        spriteRenderer.color = tmpColor;
    }
}
