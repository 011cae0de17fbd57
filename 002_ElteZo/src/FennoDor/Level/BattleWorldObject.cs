/*
 * Awake stores the component in the static Instance, so the last one to awaken replaces any
 * earlier one; the two GameObject fields are public references.
 */
using UnityEngine;

namespace FennoDor.Level
{
    public class BattleWorldObject : MonoBehaviour
    {
        public static BattleWorldObject Instance { get; set; }
        public GameObject WorldRoot;
        public GameObject WorldPlane;
        protected void Awake()
        {
            Instance = this;
        }
    }
}
