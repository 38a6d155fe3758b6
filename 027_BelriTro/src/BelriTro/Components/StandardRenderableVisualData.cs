/*
 * Entities component pairing a RenderableColor and RenderableMaterial with a UV scale and a
 * Vector3 UV offset for its entity.
 */
using BelriTro.CodeGen.Attributes;
using Unity.Entities;
using UnityEngine;

namespace BelriTro.Components
{
    [ComponentMarker]
    [Il2CppInclude]
    public struct StandardRenderableVisualData : IComponentData
    {
        public RenderableColor color;
        public RenderableMaterial material;
        public float uvScale;
        public Vector3 uvOffset;
    }
}
