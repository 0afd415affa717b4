// Stand-in for the MobilePaint finger-painting plug-in (not the plug-in itself): it keeps the
// colour, the brush size and the texture it paints on, shown by the UITexture on its object.
// No strokes are drawn.
using UnityEngine;

namespace unitycoder_MobilePaint
{
    public class MobilePaint : MonoBehaviour
    {
        public Color paintColor;
        public int brushSize;

        public void AssignNailTexture(Texture texture)
        {
            GetComponent<UITexture>().mainTexture = texture;
        }
    }
}
