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
            /// Here this always returns the default placement, which is Right, Top, Outside.
            /// </summary>
            public CanvasPositionerPlacement Opposite => default;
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

        private static readonly CanvasPositionerPlacement[] PlacementNavigationOrder;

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
        private static readonly Vector3[] cornersBuffer;
        private CameraRig cameraRig;

        private void Awake()
        {
        }

        public void UpdatePosition(RectTransform target, CanvasPositionerPlacement placement)
        {
        }

        private static Vector2 CalculatePosition(RectTransform rectTransform, Camera camera, CanvasPositionerPlacement placement, float offset = 0)
        {
            return default;
        }
    }
}
