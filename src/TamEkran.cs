/*
 * Once at start, stretches the sprite horizontally so its width matches the visible world width of
 * the orthographic main camera.
 */
using UnityEngine;

public class TamEkran : MonoBehaviour
{
    void Start()
    {
        SpriteRenderer render = GetComponent<SpriteRenderer>();

        Vector2 downSize = transform.localScale;

        float width = render.size.x;
        // Visible world height is orthographicSize times 2; multiplying by the aspect ratio gives
        // the visible world width.
        float worldScreenWidth = Camera.main.orthographicSize * 2 / Screen.height * Screen.width;

        downSize.x = worldScreenWidth / width;

        transform.localScale = downSize;
    }
}
