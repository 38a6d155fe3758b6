using System;
using UnityEngine;

namespace LANTARO
{
    /// <summary>
    /// Places this panel's RectTransform relative to a target element, choosing horizontal,
    /// vertical and inside or outside placement.
    /// </summary>
    public class CanvasPositioner : MonoBehaviour
    {
        /// <summary>
        /// One placement choice: which side horizontally and vertically, and whether the panel sits
        /// outside or inside the target.
        /// </summary>
        [Serializable]
        public struct CanvasPositionerPlacement
        {
            public HorizontalAlignment Horizontal;

            public VerticalAlignment Vertical;

            public PlacementLocation Location;

            /// <summary>
            /// The placement on the other side: right and left, top and bottom swap; centres and
            /// the location stay.
            /// </summary>
            public CanvasPositionerPlacement Opposite => new CanvasPositionerPlacement
            {
                Horizontal = Horizontal == HorizontalAlignment.Right ? HorizontalAlignment.Left : Horizontal == HorizontalAlignment.Left ? HorizontalAlignment.Right : HorizontalAlignment.Center,
                Vertical = Vertical == VerticalAlignment.Top ? VerticalAlignment.Bottom : Vertical == VerticalAlignment.Bottom ? VerticalAlignment.Top : VerticalAlignment.Center,
                Location = Location
            };
        }

        public enum HorizontalAlignment
        {
            Right,
            Center,
            Left
        }

        public enum VerticalAlignment
        {
            Top,
            Center,
            Bottom
        }

        public enum PlacementLocation
        {
            Outside,
            Inside
        }

        /// <summary>
        /// The placements tried in turn when neither the one asked for nor its opposite fits.
        /// </summary>
        private static readonly CanvasPositionerPlacement[] PlacementNavigationOrder =
        {
            new CanvasPositionerPlacement { Horizontal = HorizontalAlignment.Right, Vertical = VerticalAlignment.Center },
            new CanvasPositionerPlacement { Horizontal = HorizontalAlignment.Left, Vertical = VerticalAlignment.Center },
            new CanvasPositionerPlacement { Horizontal = HorizontalAlignment.Center, Vertical = VerticalAlignment.Top },
            new CanvasPositionerPlacement { Horizontal = HorizontalAlignment.Center, Vertical = VerticalAlignment.Bottom }
        };

        [SerializeField]
        private RectTransform selfRectTransform;
        /// <summary>
        /// Min(1) keeps the inspector value at one or above.
        /// </summary>
        [Min(1)]
        [Tooltip("this is deprecated and not very usefull, to be removed")]
        [SerializeField]
        private float placementDistance;
        /// <summary>
        /// Only limits the "inside" placement, keeping the panel on the canvas edge.
        /// </summary>
        [Tooltip("this is used to constrain the \"inside\" placement onto the edge of the canvas")]
        [SerializeField]
        private bool clampToCanvasBounds;
        /// <summary>
        /// Inset kept free on each axis, for screens with notches and similar cutouts.
        /// </summary>
        [Tooltip("this is used for screens with notches etc")]
        [SerializeField]
        private Vector2 canvasMargins;
        private RectTransform canvasRectTransform;
        private Canvas canvas;
        private bool isInitialized;
        private bool isScreenSpaceOverlay;
        /// <summary>
        /// Static, so one corners buffer is shared by every positioner.
        /// </summary>
        private static readonly Vector3[] cornersBuffer = new Vector3[4];
        private CameraRig cameraRig;

        private void Awake()
        {
            if (selfRectTransform == null)
            {
                selfRectTransform = GetComponent<RectTransform>();
            }
            canvas = GetComponentInParent<Canvas>(true);
            canvasRectTransform = canvas != null ? canvas.GetComponent<RectTransform>() : null;
            isInitialized = true;
        }

        /// <summary>
        /// Places this panel by the target as asked; on an axis where it would leave the canvas
        /// (less its margins) it goes to the opposite side instead, then to the first placement
        /// of PlacementNavigationOrder that fits if it still does not, and it is then kept on the
        /// canvas (an inside placement only when clampToCanvasBounds is set).
        /// </summary>
        public void UpdatePosition(RectTransform target, CanvasPositionerPlacement placement)
        {
            if (!isInitialized)
            {
                Awake();
            }
            // Target, panel and canvas are measured by their corners in the world, where any canvas
            // holds its rects, so no camera is needed to map between them.
            Camera camera = null;
            Vector3 scale = selfRectTransform.lossyScale;
            Vector2 size = new Vector2(selfRectTransform.sizeDelta.x * scale.x, selfRectTransform.sizeDelta.y * scale.y);
            Vector2 position = Place(target, camera, placement, size);
            if (canvasRectTransform == null)
            {
                selfRectTransform.position = new Vector3(position.x, position.y, selfRectTransform.position.z);
                return;
            }
            canvasRectTransform.GetWorldCorners(cornersBuffer);
            Vector2 min = new Vector2(cornersBuffer[0].x + canvasMargins.x, cornersBuffer[0].y + canvasMargins.y);
            Vector2 max = new Vector2(cornersBuffer[2].x - canvasMargins.x, cornersBuffer[2].y - canvasMargins.y);
            Vector2 flipped = Place(target, camera, placement.Opposite, size);
            if (position.x - size.x / 2f < min.x || position.x + size.x / 2f > max.x)
            {
                position.x = flipped.x;
            }
            if (position.y - size.y / 2f < min.y || position.y + size.y / 2f > max.y)
            {
                position.y = flipped.y;
            }
            for (int i = 0; i < PlacementNavigationOrder.Length && !Fits(position, size, min, max); i++)
            {
                Vector2 next = Place(target, camera, PlacementNavigationOrder[i], size);
                if (Fits(next, size, min, max))
                {
                    position = next;
                }
            }
            if (placement.Location == PlacementLocation.Outside || clampToCanvasBounds)
            {
                position.x = Mathf.Clamp(position.x, min.x + size.x / 2f, Mathf.Max(min.x + size.x / 2f, max.x - size.x / 2f));
                position.y = Mathf.Clamp(position.y, min.y + size.y / 2f, Mathf.Max(min.y + size.y / 2f, max.y - size.y / 2f));
            }
            selfRectTransform.position = new Vector3(position.x, position.y, selfRectTransform.position.z);
        }

        private static bool Fits(Vector2 position, Vector2 size, Vector2 min, Vector2 max)
        {
            return position.x - size.x / 2f >= min.x && position.x + size.x / 2f <= max.x
                && position.y - size.y / 2f >= min.y && position.y + size.y / 2f <= max.y;
        }

        /// <summary>
        /// The centre of a panel of the size placed by the target.
        /// </summary>
        private Vector2 Place(RectTransform target, Camera camera, CanvasPositionerPlacement placement, Vector2 size)
        {
            Vector2 point = CalculatePosition(target, camera, placement, placementDistance);
            float outside = placement.Location == PlacementLocation.Outside ? 1f : -1f;
            // Outside goes across the target's side on the aligned axis (the horizontal one unless
            // centred); on the other axis the panel's edge lines up with the target's.
            bool acrossHorizontal = placement.Horizontal != HorizontalAlignment.Center;
            float horizontalSign = placement.Horizontal == HorizontalAlignment.Right ? 1f : -1f;
            float verticalSign = placement.Vertical == VerticalAlignment.Top ? 1f : -1f;
            if (placement.Horizontal != HorizontalAlignment.Center)
            {
                point.x += horizontalSign * (acrossHorizontal ? outside : -1f) * size.x / 2f;
            }
            if (placement.Vertical != VerticalAlignment.Center)
            {
                point.y += verticalSign * (acrossHorizontal ? -1f : outside) * size.y / 2f;
            }
            return point;
        }

        /// <summary>
        /// The point of the target that the placement goes by: its edge or centre on each axis,
        /// moved by offset away from an outside edge (toward the inside for an inside one).
        /// </summary>
        private static Vector2 CalculatePosition(RectTransform rectTransform, Camera camera, CanvasPositionerPlacement placement, float offset = 0)
        {
            rectTransform.GetWorldCorners(cornersBuffer);
            Vector3 min = cornersBuffer[0];
            Vector3 max = cornersBuffer[2];
            float direction = placement.Location == PlacementLocation.Outside ? offset : -offset;
            bool acrossHorizontal = placement.Horizontal != HorizontalAlignment.Center;
            float x = placement.Horizontal == HorizontalAlignment.Right ? max.x : placement.Horizontal == HorizontalAlignment.Left ? min.x : (min.x + max.x) / 2f;
            float y = placement.Vertical == VerticalAlignment.Top ? max.y : placement.Vertical == VerticalAlignment.Bottom ? min.y : (min.y + max.y) / 2f;
            if (acrossHorizontal)
            {
                x += placement.Horizontal == HorizontalAlignment.Right ? direction : -direction;
            }
            else if (placement.Vertical != VerticalAlignment.Center)
            {
                y += placement.Vertical == VerticalAlignment.Top ? direction : -direction;
            }
            return new Vector2(x, y);
        }
    }
}
