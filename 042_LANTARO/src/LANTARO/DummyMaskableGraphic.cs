/*
 * A maskable UI graphic that draws no mesh and skips the base Awake.
 */
using UnityEngine.UI;

namespace LANTARO
{
    public class DummyMaskableGraphic : MaskableGraphic
    {
        protected override void Awake()
        {
        }

        protected override void OnPopulateMesh(VertexHelper vh)
        {
        }
    }
}
