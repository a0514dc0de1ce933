/*
 * Recycles a stacked background image: once the camera's top edge drops below this image's bottom
 * edge, the image jumps down by Count image heights, so the strip keeps covering the descending
 * view.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackgroundParallax : MonoBehaviour {

    public int Count = 3;
    public CameraController CameraController;
    float posY;
    float bgHeight;
    float movePerTime;
    Vector3 posCached;

    void Start() {
        CameraController = FindObjectOfType<CameraController> ();
        bgHeight        = GetComponent<Image>().rectTransform.rect.height;
        movePerTime     = Count * bgHeight;
        posCached       = transform.localPosition;
        // posY is the image's bottom edge in local space; for example, centre y 0 and height 1280
        // give -640.
        posY            = posCached.y - bgHeight * 0.5f;
    }

    void Update() {
        float top = CameraController.TopOfScreen ();

        if (top < posY) {
            transform.localPosition += Vector3.down * movePerTime;
            posY -= movePerTime;
        }
    }

    public void Reset() {
        transform.localPosition = posCached;
        posY    = posCached.y - bgHeight * 0.5f;
    }
}
