/*
 * Component that stores one StorySexControlType value, set in the Inspector.
 */
using UnityEngine;
using UnityEngine.Playables;

namespace AllaNor.Timeline
{
    /// <summary>
    /// 标记为为男/女
    /// </summary>
    public class StorySexControl : MonoBehaviour
    {
        [SerializeField]
        public StorySexControlType mSex;
    }
}
