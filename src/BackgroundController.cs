using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class BackgroundController : MonoBehaviour {

    public Image UpTexture;
    public List<BackgroundParallax> Backgrounds;

    /// <summary>
    /// Bottom edge of the up texture in local space: its centre Y minus half its height.
    /// </summary>
    public float UpTexBottomLocalY {
        get {
            return UpTexture.transform.localPosition.y - UpTexture.rectTransform.rect.height * 0.5f;
        }
    }

    /// <summary>
    /// Puts every parallax layer back at its starting position.
    /// </summary>
    public void Reset() {
        var count = Backgrounds.Count;
        for (int i = 0; i < count; i++) {
            Backgrounds [i].Reset ();
        }
    }
}
