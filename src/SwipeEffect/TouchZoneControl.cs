/*
 * Serializable settings for a touch area: an on/off flag, a zone mode, and a rectangle.
 */
using UnityEngine;

namespace SwipeEffect
{
    [System.Serializable]
    public class TouchZoneControl {
        public enum TouchZoneType {
            TZT_FullScreen,
            TZT_AutoControl,
            TZT_Manual
        }
        public bool use;
        public TouchZoneType touchZoneType;
        /// <summary>
        /// Defaults to a 512 by 512 area at the origin.
        /// </summary>
        public Rect touchZone = new Rect(0, 0, 512, 512);
    }
}
