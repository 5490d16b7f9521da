/*
 * A panel model that only holds a popup flag, which defaults to true.
 */
using UnityEngine;
namespace LogicLibrary
{
    public class GWDespLogic : ModelBase
    {
        public bool isPopWindow = true;
    }
}
