using AllaNor;
using UnityEngine;
using Spine.Unity;

namespace LogicLibrary
{
    /// <summary>
    /// Empty class; carries no advancement item logic.
    /// </summary>
    class JinJieItemLogic
    {
    }
}
