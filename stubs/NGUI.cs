// Stand-ins for the NGUI UI package: the widgets (UIWidget, UILabel, UISprite, UITexture), UIProgressBar, and
// UIEventListener, whose onClick hears the click message that NGUI sends to the clicked object.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public int depth;
}

public class UILabel : UIWidget
{
    public string text = "";
    public Color color = new Color(1, 1, 1);
}

public class UISprite : UIWidget
{
    public string spriteName;
}

public class UITexture : UIWidget
{
    public Texture2D mainTexture;
}

public class UIProgressBar : MonoBehaviour
{
    public float value;
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public VoidDelegate onClick;

    void OnClick()
    {
        if (onClick != null)
            onClick(gameObject);
    }

    public static UIEventListener Get(GameObject go)
    {
        return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
    }
}
